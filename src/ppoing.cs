using UnityEngine;

public class PPoing : MonoBehaviour {

	Animation self;

	// Use this for initialization
	void Start () {
		self = GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		if( !(GetComponent<Animation>().isPlaying) )	// 애니메이션이 실행되고 있지 않으면
		{
			transform.localScale = new Vector3(1,1,0);
		}
	}

	public void ppo(){
		self.Play ();
	}
}

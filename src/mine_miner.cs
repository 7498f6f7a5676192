using UnityEngine;

public class mine_miner : MonoBehaviour {
	public Animator avata;


	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		avata.Play("miner_act");
	}

	// Update is called once per frame
	void Update () {
	
	}
}

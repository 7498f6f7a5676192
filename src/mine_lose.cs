using UnityEngine;

public class mine_lose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void lose()
	{
		Application.LoadLevel("castle");
	}
}

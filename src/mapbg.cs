using UnityEngine;

public class mapbg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		mapsetup();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void mapsetup(){
	}
}

using UnityEngine;

public class uionoff : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void uion(){
		
		gameObject.SetActive (true);
		
	}
	
	public void uioff(){
		
		gameObject.SetActive (false);
		
	}
}

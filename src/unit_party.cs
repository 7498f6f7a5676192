using UnityEngine;

public class unit_party : MonoBehaviour {
	
	public GameObject unitadd;
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void addon () {
		unitadd.SetActive(true);
	}
}

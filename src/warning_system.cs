using UnityEngine;

public class warning_system : MonoBehaviour {
	
	public GameObject[] pos_list;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void call_warning (int call_number) {
		pos_list[call_number].SetActive(true);
	}
}

using UnityEngine;

public class event_send_module : MonoBehaviour {
	public int event_number;
	// Use this for initialization
	GameObject mine;
	void Start () {
		mine = GameObject.Find("mine");
		if(Application.loadedLevelName=="castle"){
			send_message();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void  send_message(){
		mine.SendMessage("achivement_triger",event_number);
	}
}

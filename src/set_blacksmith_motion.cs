/*
 * Forwards formatmotion to motion_init on mainsystem's equip_item; the method is private, so it
 * can only be reached by name through Unity messaging.
 */
using UnityEngine;

public class set_blacksmith_motion : MonoBehaviour {
	
	public GameObject mainsystem;
	
	//===============================
	void Start () {
	
	}
	
	//===============================
	void Update () {
	
	}
	
	//===============================
	void formatmotion () {
		mainsystem.GetComponent<equip_item>().motion_init();
	}
}

/*
 * Writes castle_option into the shared Android_quit_macro.exit_status, choosing what the next
 * back-key press closes.
 */
using UnityEngine;

public class set_castle : MonoBehaviour {
	
	public int castle_option;
	
	//===============================
	void Start () {
	
	}
	
	//===============================
	void Update () {
	
	}
	
	//===============================
	public void castle_option_set(){
		Android_quit_macro.exit_status = castle_option;
	}	
}

/*
 * Shows temp_obj[0] and freezes time with timeScale 0 from the back or menu key, on focus loss, or
 * from exit. It does this only while the other listed panels are hidden. temp_obj needs at least
 * three entries.
 */
using UnityEngine;
using System;

public class battle_back_button : MonoBehaviour {
	public GameObject[] temp_obj;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)
		    || Input.GetKeyDown (KeyCode.Menu)) {
					DisableSystemUI.DisableNavUI ();
				// Opens the panel only when all three are hidden. If it is already open, the
				// second branch closes it and restores normal time.
				if (!temp_obj [0].activeSelf && !temp_obj [1].activeSelf && !temp_obj [2].activeSelf) {							
					temp_obj [0].SetActive (true);
					Time.timeScale = 0;
				} else if (temp_obj [0].activeSelf) {								
					temp_obj [0].SetActive (false);
					Time.timeScale = 1;			
				}
			GC.Collect ();
			}
	}
	void OnApplicationFocus(bool focusStatus) {
		
		if(focusStatus == false)
		{
			DisableSystemUI.DisableNavUI ();
			// Losing focus only ever opens the panel and never closes it.
			if (!temp_obj [0].activeSelf && !temp_obj [1].activeSelf && !temp_obj [2].activeSelf) {							
				temp_obj [0].SetActive (true);
				Time.timeScale = 0;
			}
		}
		GC.Collect ();
	}
	public void exit(){
		if (Application.loadedLevelName == "battle") {
			if (!temp_obj [1].activeSelf && !temp_obj [2].activeSelf) {
				temp_obj [0].SetActive (true);
				Time.timeScale = 0;
			}
		} else if (Application.loadedLevelName == "infinity") {
			// In the "infinity" scene only the second panel blocks opening.
			if (!temp_obj [1].activeSelf) {
				temp_obj [0].SetActive (true);
				Time.timeScale = 0;
			}
		}
		if (Application.loadedLevelName == "minebattle") {
			if (!temp_obj [1].activeSelf && !temp_obj [2].activeSelf) {
				temp_obj [0].SetActive (true);
				Time.timeScale = 0;
			}
		} else {
			GC.Collect();
		}

	}
}

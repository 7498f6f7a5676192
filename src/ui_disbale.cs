/*
 * Keeps the game fullscreen. Every three seconds it sets a 16:9 resolution from the current width,
 * hides the navigation UI and runs garbage collection. It also hides the navigation UI again on
 * every focus change and on every pause or resume.
 */
using UnityEngine;
using System.Collections;
using System;
public class ui_disbale : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator Start () {
		while (true) {
		
		// Integer division runs first: a width of 1080 gives 1080 / 16 = 67, then 67 * 9 = 603
		// rather than 607.5.
		Screen.SetResolution(Screen.width,Screen.width/16*9,true);
		yield return new WaitForSeconds (3f);	
		 DisableSystemUI.DisableNavUI();
		GC.Collect ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
   	private void OnApplicationFocus(bool focusStatus)
    {
        DisableSystemUI.DisableNavUI();
    }
   	private void OnApplicationPause (bool focusStatus){
        DisableSystemUI.DisableNavUI(); 
	}
}

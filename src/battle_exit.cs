/*
 * A confirm panel whose buttons leave for the castle scene, close the panel, or restart the
 * infinity scene at stage 1. chosen lets only the first press act, and it is reset each time the
 * panel is enabled.
 */
using UnityEngine;

public class battle_exit : MonoBehaviour {
	bool chosen = false;
	// Use this for initialization
	void Start () {
		DisableSystemUI.DisableNavUI ();
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnEnable(){
		chosen = false;
		// The game state is saved as soon as the panel appears and is placed at the main camera's
		// position.
		gamest.Instance.save ();
		transform.position = Camera.main.transform.position;
		DisableSystemUI.DisableNavUI ();
	}
	void OnDisable(){
		DisableSystemUI.DisableNavUI ();
	}
	public void yes(){
		if (chosen == false) {
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			DisableSystemUI.DisableNavUI ();
						// Time is restored before loading, since the panel that led here may have
						// set timeScale to 0.
						Time.timeScale = 1;
						Application.LoadLevelAsync ("castle");
						System.GC.Collect ();
						chosen = true;		
						
				}
	}
	public void no(){
		if (chosen == false) {
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			DisableSystemUI.DisableNavUI ();
						Time.timeScale = 1;
						gameObject.SetActive (false);
						chosen = true;
				}
	}

	public void tryagain(){
		if (chosen == false) {
				effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			// The stage counter is reset before the load begins.
			gamest.Instance.now_stage = 1;
			Application.LoadLevelAsync ("infinity");
			chosen = true;
		}
	}
}

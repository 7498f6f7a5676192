/*
 * Keeps background music and the sound button's sprite in step with the "bgsound" preference.
 */
using UnityEngine;

public class ballte_sound : MonoBehaviour {
	AudioSource temp_AudioSource;
	UIButton temp_UIButton;
	bool hidden;
	// Use this for initialization
	void Awake () {
		temp_AudioSource = GetComponent<AudioSource> ();
		temp_UIButton = GetComponent<UIButton> ();
		// If no preference is stored yet, it is created as "on". Any other stored string matches
		// neither case and leaves the source and sprite unchanged.
		if (!PlayerPrefs.HasKey ("bgsound")) {
			PlayerPrefs.SetString("bgsound", "on");
		}
		switch (PlayerPrefs.GetString ("bgsound")) {
		case "on" :
			temp_AudioSource.GetComponent<AudioSource>().volume = 1;
			temp_UIButton.normalSprite = "soundo";			
			temp_AudioSource.GetComponent<AudioSource>().Play();
			break;
		case "off" :
			temp_AudioSource.GetComponent<AudioSource>().volume = 0;
			temp_UIButton.normalSprite = "soundx";
			temp_AudioSource.GetComponent<AudioSource>().Stop();
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resize(){
		// Toggles between scale zero and normal scale, which hides or shows the object without
		// deactivating it. hidden starts false.
		if (hidden == false) {
			transform.localScale = new Vector3(0, 0, 0);
			hidden = !hidden;
		} else if (hidden) {
			transform.localScale = new Vector3(1, 1, 1);
			hidden = !hidden;
		}
	}

	public void sound_onoff(){
		// The current volume, not the stored preference, decides the direction. Turning sound off
		// pauses playback, and the new state is written back to the preference.
		if (temp_AudioSource.GetComponent<AudioSource>().volume > 0) {
			temp_AudioSource.GetComponent<AudioSource>().volume = 0;
			temp_AudioSource.GetComponent<AudioSource>().Pause();
			temp_UIButton.normalSprite = "soundx";
			PlayerPrefs.SetString("bgsound", "off");	
		}else{
			temp_AudioSource.GetComponent<AudioSource>().Play();
			temp_AudioSource.GetComponent<AudioSource>().volume = 1;
			temp_UIButton.normalSprite = "soundo";
			PlayerPrefs.SetString("bgsound", "on");	
		}
	}
}

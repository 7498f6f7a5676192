/*
 * Sound-effect player: Start publishes this object as OBJ_effect so other scripts reach its
 * AudioSource and audio_list, restores the saved "sound" setting, defaulting to "on", and sets
 * volume and button sprite to match; sound_onoff toggles and saves it.
 */
using UnityEngine;

public class effect_sound : MonoBehaviour
{
	public  AudioClip[] audio_list;
	public static GameObject OBJ_effect;
	
	UIButton button;
	private AudioSource audio_source;
	
	void Start ()
	{
		// OBJ_effect is static and set only here, so scripts that use it before this Start runs
		// get null.
		OBJ_effect = gameObject;
		audio_source = GetComponent<AudioSource>();
		button = GetComponent<UIButton>();
	
		if(!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetString("sound", "on");
		}
		
		switch(PlayerPrefs.GetString("sound"))
		{
			case "on":
				audio_source.GetComponent<AudioSource>().volume = 1;
				button.normalSprite = "soundefecto";
				audio_source.GetComponent<AudioSource>().Play();
			break;
			case "off":
				audio_source.GetComponent<AudioSource>().volume = 0;
				button.normalSprite = "soundefectx";
				audio_source.GetComponent<AudioSource>().Stop();
			break;
		}
	}

	public void sound_onoff()
	{
		// The toggle reads the current volume, not the saved setting.
		if(audio_source.GetComponent<AudioSource>().volume > 0)
		{
			audio_source.GetComponent<AudioSource>().volume = 0;
			audio_source.GetComponent<AudioSource>().Pause();
			button.normalSprite = "soundefectx";
			PlayerPrefs.SetString("sound", "off");
		}
		else
		{
			audio_source.GetComponent<AudioSource>().Play();
			audio_source.GetComponent<AudioSource>().volume = 1;
			button.normalSprite = "soundefecto";
			PlayerPrefs.SetString("sound", "on");
		}
	}
	
	void Update ()
	{
		
	}
}

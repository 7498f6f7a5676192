using UnityEngine;

public class effect_sound : MonoBehaviour
{
	public  AudioClip[] audio_list;
	public static GameObject OBJ_effect;
	
	UIButton temp_UIButton;
	private AudioSource temp_AudioSource;
	
	void Start ()
	{
		OBJ_effect = gameObject;
		temp_AudioSource = GetComponent<AudioSource>();
		temp_UIButton = GetComponent<UIButton>();
	
		if(!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetString("sound", "on");
		}
		
		switch(PlayerPrefs.GetString("sound"))
		{
			case "on":
				temp_AudioSource.GetComponent<AudioSource>().volume = 1;
				temp_UIButton.normalSprite = "soundefecto";
				temp_AudioSource.GetComponent<AudioSource>().Play();
			break;
			case "off":
				temp_AudioSource.GetComponent<AudioSource>().volume = 0;
				temp_UIButton.normalSprite = "soundefectx";
				temp_AudioSource.GetComponent<AudioSource>().Stop();
			break;
		}
	}

	public void sound_onoff()
	{
		if(temp_AudioSource.GetComponent<AudioSource>().volume > 0)
		{
			temp_AudioSource.GetComponent<AudioSource>().volume = 0;
			temp_AudioSource.GetComponent<AudioSource>().Pause();
			temp_UIButton.normalSprite = "soundefectx";
			PlayerPrefs.SetString("sound", "off");
		}
		else
		{
			temp_AudioSource.GetComponent<AudioSource>().Play();
			temp_AudioSource.GetComponent<AudioSource>().volume = 1;
			temp_UIButton.normalSprite = "soundefecto";
			PlayerPrefs.SetString("sound", "on");
		}
	}
	
	void Update ()
	{
		
	}
}

using UnityEngine;

public class mine_battle_exit : MonoBehaviour {
	private bool keystone;
	// Use this for initialization
	void Start () 
	{
		DisableSystemUI.DisableNavUI();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void OnEnable()
	{
		keystone=false;
		DisableSystemUI.DisableNavUI();
	}

	void OnDisable()
	{

		DisableSystemUI.DisableNavUI();
	}
	public void yes(){
		if(!keystone){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			
				    	DisableSystemUI.DisableNavUI();
						Time.timeScale = 1.0f;
						System.GC.Collect();
						Application.LoadLevelAsync("castle");
						keystone=true;
		}

	}
	public void no()
	{
		if(!keystone)
		{
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			
			DisableSystemUI.DisableNavUI();
			Time.timeScale = 1.0f;
			keystone=true;
			gameObject.SetActive(false);
		}
	}
	public void retry()
	{
		if(!keystone){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
				    	DisableSystemUI.DisableNavUI();
						Time.timeScale = 1.0f;
						System.GC.Collect();
						Application.LoadLevelAsync("minebattle");
						keystone=true;
		}
	}
}

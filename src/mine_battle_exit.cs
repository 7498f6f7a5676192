/*
 * Runs the mine battle exit dialog. Yes returns to the castle, retry reloads the mine battle, and
 * no closes the dialog. A chosen flag, reset on enable, makes only the first press count.
 */
using UnityEngine;

public class mine_battle_exit : MonoBehaviour {
	private bool chosen;
	// Use this for initialization
	void Start () 
	{
		// The navigation UI is hidden again on start, enable and disable so the system bar stays
		// hidden.
		DisableSystemUI.DisableNavUI();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	void OnEnable()
	{
		chosen=false;
		DisableSystemUI.DisableNavUI();
	}

	void OnDisable()
	{

		DisableSystemUI.DisableNavUI();
	}
	public void yes(){
		if(!chosen){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			
				    	DisableSystemUI.DisableNavUI();
						// Resets the time scale to 1 so the loaded scene does not keep a changed
						// time scale.
						Time.timeScale = 1.0f;
						System.GC.Collect();
						// chosen blocks a second tap from starting another load while the async
						// load runs.
						Application.LoadLevelAsync("castle");
						chosen=true;
		}

	}
	public void no()
	{
		if(!chosen)
		{
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			
			DisableSystemUI.DisableNavUI();
			Time.timeScale = 1.0f;
			chosen=true;
			// Closing the dialog lets OnEnable reset chosen the next time it opens.
			gameObject.SetActive(false);
		}
	}
	public void retry()
	{
		if(!chosen){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
				    	DisableSystemUI.DisableNavUI();
						Time.timeScale = 1.0f;
						System.GC.Collect();
						Application.LoadLevelAsync("minebattle");
						chosen=true;
		}
	}
}

/*
 * Runs the title screen: Awake prepares game state, and go_castle plays a sound and an animation
 * before loading the castle scene. Awake sets first-run PlayerPrefs defaults, applies the saved
 * music setting, zeroes the unit, spell and mine arrays on gamest.Instance, saves that zeroed
 * state when no max_stage key exists, and then loads.
 */
using UnityEngine;
using System.Collections;

public class title_system : MonoBehaviour
{
	bool game_starting;
	public Animator tempani;
	void Awake()
	{				
		gamest.Instance.time_judgment();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if(!PlayerPrefs.HasKey("free_upgrade")){
			PlayerPrefs.SetInt("free_upgrade" , 3);
			PlayerPrefs.SetInt("free_protected_get" , 3);
		}
		if(!PlayerPrefs.HasKey("bgsound")){
			PlayerPrefs.SetString("bgsound" , "on");
		}
		// Any stored value other than "on" or "off" leaves the volume unchanged.
		switch(PlayerPrefs.GetString("bgsound")){
			case "on" :
				gameObject.GetComponent<AudioSource> ().volume = 1;
				break;
			case "off" :
				gameObject.GetComponent<AudioSource> ().volume = 0;
				break;
		}

		for(int i = 0 ; i<gamest.Instance.unit_list.Length ; i++){
			gamest.Instance.unit_list[i] = new unit (0,0,0);
		}
		for(int i = 0 ; i<gamest.Instance.spell_list.Length ; i++){
			gamest.Instance.spell_list[i] = new spell_option_level (0,0,0);
		}
		for(int i = 0 ; i<gamest.Instance.spell_but_list.Length ; i++){
			gamest.Instance.spell_but_list[i] = false;
		}
		for(int i = 0 ; i<gamest.Instance.unit_but_list.Length ; i++){
			gamest.Instance.unit_but_list[i] = false;
		}
		for(int i = 0 ; i<gamest.Instance.mine_floor_woker.Length ; i++){
			gamest.Instance.mine_floor_woker[i] = 0;
		}
		for(int i = 0 ; i<gamest.Instance.mine_floor.Length ; i++){
			gamest.Instance.mine_floor[i] = false;
		}
		if(!PlayerPrefs.HasKey("max_stage")){
			gamest.Instance.save();
		}
		gamest.Instance.load();

	}	
	void Start ()
	{
		game_starting = false;		

	}

	void Update ()
	{
		// Called every frame as well as on focus and pause changes.
		DisableSystemUI.DisableNavUI();
	}
	public void go_castle(){
		// The flag stops repeated taps from starting the coroutine again before the scene loads.
		if(!game_starting){
			StartCoroutine("gamestart");
			game_starting = true;
		}
	}
	void OnApplicationFocus(bool focusStatus) 
	{
		DisableSystemUI.DisableNavUI();
	}
	void OnApplicationPause(bool focusStatus) 
	{
		DisableSystemUI.DisableNavUI();
	}
	
	IEnumerator gamestart()
	{
		GetComponent<AudioSource> ().Play();
		yield return new WaitForSeconds(0.5f);
		tempani.Play ("touchon");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("castle");
	}
}

using UnityEngine;

public class battle_exit : MonoBehaviour {
	bool keystone = false;
	// Use this for initialization
	void Start () {
		DisableSystemUI.DisableNavUI ();
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnEnable(){
		keystone = false;
		gamest.Instance.save ();
		transform.position = Camera.main.transform.position;
		DisableSystemUI.DisableNavUI ();
	}
	void OnDisable(){
		DisableSystemUI.DisableNavUI ();
	}
	public void yes(){
		if (keystone == false) {
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			DisableSystemUI.DisableNavUI ();
						Time.timeScale = 1;
						Application.LoadLevelAsync ("castle");
						System.GC.Collect ();
						keystone = true;		
						
				}
	}
	public void no(){
		if (keystone == false) {
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			DisableSystemUI.DisableNavUI ();
						Time.timeScale = 1;
						gameObject.SetActive (false);
						keystone = true;
				}
	}

	public void tryagain(){
		if (keystone == false) {
				effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			gamest.Instance.now_stage = 1;
			Application.LoadLevelAsync ("infinity");
			keystone = true;
		}
	}
}

using UnityEngine;
using System.Collections;

public class warning_pos : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {
		StartCoroutine("warning_self");
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator warning_self(){
		effect_sound.OBJ_effect.GetComponent<AudioSource>().
		PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[20]);
		yield return new WaitForSeconds (2f);
		gameObject.SetActive(false);
	}
}

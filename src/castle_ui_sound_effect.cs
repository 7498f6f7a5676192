/*
 * Public handlers that play clips from the shared effect_sound object's audio_list through that
 * object's AudioSource.
 */
using UnityEngine;

public class castle_ui_sound_effect : MonoBehaviour
{
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	public void effect()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
		effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[0]);		
	}
	
	/// <summary>
	/// Both clips play as one-shots, so they overlap instead of the second cutting off the first.
	/// </summary>
	public void effect2()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
		effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[2]);		
		
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
		effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[3]);		
	}
	
}

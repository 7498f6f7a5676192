/*
 * Only holds an array of audio clips set in the inspector; its Start and Update are empty.
 */
using UnityEngine;

public class castle_sound_system : MonoBehaviour
{
	public AudioClip[] audio_list;
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}

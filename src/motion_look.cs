/*
 * Plays the named state on this object's Animator once at Start.
 */
using UnityEngine;

public class motion_look : MonoBehaviour {

	Animator avata;
	public string motion_name;

	
	void Start () {
	
		avata = GetComponent<Animator>();
		avata.Play(motion_name);

	}

	void Update () {
	
	}
}

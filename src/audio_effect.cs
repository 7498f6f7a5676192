/*
 * Empty component; its Start and Update methods do nothing.
 */
using UnityEngine;

public class audio_effect : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {
	
	}
}

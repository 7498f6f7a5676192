/*
 * Deactivates its own GameObject as soon as it is enabled, so it never stays active.
 */
using UnityEngine;

public class language_look : MonoBehaviour {

	
	void Start () {
	}

	void OnEnable() {
		gameObject.SetActive(false);
	}
	
	void Update () {
	
	}
}

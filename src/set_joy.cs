/*
 * Component with only an empty Start hook.
 */
using UnityEngine;

public class set_joy:MonoBehaviour {

	void Start () {
	}
}

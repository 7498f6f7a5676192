/*
 * Empty component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class ser_tu:MonoBehaviour {

	void Start () {
	}

	void Update () {
	
	}
}

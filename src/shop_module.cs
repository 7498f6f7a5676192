/*
 * Component whose Start and Update hooks are empty.
 */
using UnityEngine;

public class shop_module:MonoBehaviour {

	void Start () {
	}

	void Update () {
	
	}



}

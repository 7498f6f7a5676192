/*
 * At start, shrinks this object to zero scale while max_stage is below 6.
 */
using UnityEngine;

public class set_tu2:MonoBehaviour {

	void Start () {
		if(gamest.Instance.max_stage<6){

			transform.localScale = new Vector3(0,0,0);
		}
	}

	void Update () {
	
	}
}

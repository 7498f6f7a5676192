/*
 * Hides its object at Start; each enable resets first's scale to zero.
 */
using UnityEngine;

public class popup_script : MonoBehaviour {
	public GameObject first;
	void Start () {
		gameObject.SetActive(false);
	}
	
	void OnEnable() { 
		first.transform.localScale = new Vector3(0,0,0);
	}
}

/*
 * Hides its object at Start; self_off hides it again on demand.
 */
using UnityEngine;

public class set_disable : MonoBehaviour {
 
	void Start(){
		gameObject.SetActive(false);
	}
	
	void OnEnable() { 
		
	}

	void Update () {
 
	}
    public void self_off() {
        gameObject.SetActive(false);
    }
}

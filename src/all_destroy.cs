/*
 * Destroys any object whose 2D collider enters this trigger.
 */
using UnityEngine;

public class all_destroy : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	//파괴.
	void OnTriggerEnter2D(Collider2D other) {
		Destroy(other.gameObject);
	}
}

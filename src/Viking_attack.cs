/*
 * A hit box lasting 0.2 seconds. When it touches a monster or UFO, it sends taken_damage with its
 * damage truncated to an int, spawns papyun and destroys itself.
 */
using UnityEngine;

public class Viking_attack : heros_attack_format {


	void Start () {
		Destroy(gameObject, 0.2f);
	}
	
	void Update () {

	}


	void OnTriggerEnter2D(Collider2D other) {

		if(other.CompareTag("monster") ) {
		other.SendMessage("taken_damage", (int)damage);
		Instantiate(papyun, transform.position, transform.rotation);	
		Destroy(gameObject);

		}
		if(other.CompareTag("UFO")) {
		other.SendMessage("taken_damage", (int)damage);
		Instantiate(papyun, transform.position, transform.rotation);
		Destroy(gameObject);
	}

	}
}

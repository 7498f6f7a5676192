/*
 * A projectile moving 0.3 units right each physics tick; it expires after one second, or spawns
 * papyun and destroys itself on touching a monster or UFO.
 */
using UnityEngine;

public class Doctor_attack : heros_attack_format {


	void Start () {
		attack_speed = new Vector3(0.3f,0f,0f);
		Destroy(gameObject, 1f);
	}
	
	void Update () {

	}

	void FixedUpdate() {
		transform.position += attack_speed;
	}

	void OnTriggerEnter2D(Collider2D other) {

		if(other.CompareTag("monster")) {
			Instantiate(papyun, transform.position, transform.rotation);	
			Destroy(gameObject);
		} else if(other.CompareTag("UFO")) {
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject);
		}

	}



}

/*
 * A projectile that steps 0.3 units along world x each physics step and sends taken_damage,
 * truncated to int, to the first monster or UFO it touches. It is destroyed on that hit or after 4
 * seconds.
 */
using UnityEngine;

public class balistar_attack : heros_attack_format {

	// Use this for initialization
	void Start () {
		attack_speed =  new Vector3(0.3f, 0, 0);
		Destroy(gameObject, 4f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void FixedUpdate(){
		transform.position += attack_speed;
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.CompareTag ("monster")) {
			other.SendMessage("taken_damage", (int)damage);
			Destroy (gameObject);
		}else if (other.CompareTag ("UFO")) {
			other.SendMessage("taken_damage", (int)damage);
			Destroy (gameObject);
		}
	}
}

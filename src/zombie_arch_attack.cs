/*
 * Projectile that moves left 0.3 units per physics step and lives at most 4 seconds. On touching a
 * collider tagged Player or heros, it sends taken_damage with its damage truncated to int and
 * destroys itself.
 */
using UnityEngine;

public class zombie_arch_attack : MonoBehaviour {
	
	public float damage;
	
	private Vector3 attack_speed;
	void Start () {
		attack_speed = new Vector3(0.3f,0f,0f);
		Destroy(gameObject,4f);
	}
	
	void Update () {
	
	}
	
	void FixedUpdate () {
		transform.position -= attack_speed;
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "Player"){
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject);
		}
		if(other.tag == "heros"){
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject);
		}
	}
}

/*
 * Bolt that moves +0.3 x per physics step and is removed after 1 s or on its first monster or UFO
 * contact. That contact takes integer damage and spawns papyun.
 */
using UnityEngine;

public class wizard_attack : heros_attack_format
{

		// Use this for initialization
		void Start ()
		{
				attack_speed = new Vector3 (0.3f, 0f, 0f);
				Destroy (this.gameObject, 1);
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
	
		void FixedUpdate ()
		{
				transform.position += attack_speed;
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.CompareTag ("monster")) {
						other.SendMessage ("taken_damage", (int)damage);
						Instantiate (papyun, transform.position, transform.rotation);
						Destroy (this.gameObject);
				}
				if (other.CompareTag ("UFO")) {
						other.SendMessage ("taken_damage", (int)damage);
						Instantiate (papyun, transform.position, transform.rotation);
						Destroy (this.gameObject);
				}
		}
}

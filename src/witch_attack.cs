/*
 * Projectile that falls 0.3 units per physics step and lives at most 0.5 s. On touching a monster
 * or UFO it sends integer damage, may apply a debuff, spawns papyun and destroys itself.
 */
using UnityEngine;

public class witch_attack : heros_attack_format
{

		// Use this for initialization
		void Start ()
		{
				attack_speed = new Vector3 (0f, -0.3f, 0f);
				Destroy (this.gameObject, 0.5f);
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
						// Debuff chance is 10 + skill level out of 101 values (0 to 100). For
						// example, level 5 passes on 0 to 14, which is 15 of 101.
						if (10 + gamest.Instance.unit_list [2].skill_level > UnityEngine.Random.Range (0, 101))
								other.SendMessage ("debuff", 5);
						Instantiate (papyun, transform.position, transform.rotation);
						Destroy (this.gameObject);
				}
				if (other.CompareTag ("UFO")) {
						other.SendMessage ("taken_damage", (int)damage);
						if (10 + gamest.Instance.unit_list [2].skill_level > UnityEngine.Random.Range (0, 101))
								other.SendMessage ("debuff", 5);
						Instantiate (papyun, transform.position, transform.rotation);
						Destroy (this.gameObject);
				}
		}
}

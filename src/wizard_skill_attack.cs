/*
 * Skill projectile turned 45 degrees and scaled 10x, moving (+0.2, -0.2) each physics step until
 * something stops it.
 */
using UnityEngine;

public class wizard_skill_attack : MonoBehaviour
{
		public GameObject hit_effect;
		bool hit;

		// Use this for initialization
		void Start ()
		{
				transform.rotation = Quaternion.Euler (0, 0, 45);
				transform.localScale = new Vector3 (10f, 10f, 0f);
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
	
		void FixedUpdate ()
		{
				if (!hit)
						transform.position += new Vector3 (0.2f, -0.2f, 0f);
		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
				if (other.CompareTag ("land")) {
						// Disabling the collider first keeps a second trigger from firing during
						// the 0.1 s before removal; hit stops the movement.
						GetComponent<BoxCollider2D> ().enabled = false;
						Instantiate (hit_effect, transform.position, transform.rotation);
						hit = true;
						Destroy (this.gameObject, 0.1f);
				} else if (other.CompareTag ("monster")) {
						GetComponent<BoxCollider2D> ().enabled = false;
						hit = true;
						Instantiate (hit_effect, transform.position, transform.rotation);
						// Damage is int(85 * strength) times (0.5 + 0.05 * skill level). For
						// example, strength 2 and level 4 gives 170 * 0.7 = 119. Land hits deal no
						// damage.
						other.SendMessage ("taken_damage", (int)(85f * gamest.Instance.unit_strong [gamest.Instance.unit_list [5].unit_grade]) * (0.5f + gamest.Instance.unit_list [5].skill_level * 0.05f));
						Destroy (this.gameObject, 0.1f);
				} else if (other.CompareTag ("UFO")) {
						GetComponent<BoxCollider2D> ().enabled = false;
						hit = true;
						Instantiate (hit_effect, transform.position, transform.rotation);
						other.SendMessage ("taken_damage", (int)(85f * gamest.Instance.unit_strong [gamest.Instance.unit_list [5].unit_grade]) * (0.5f + gamest.Instance.unit_list [5].skill_level * 0.05f));
						Destroy (this.gameObject, 0.1f);
				}
		}
}

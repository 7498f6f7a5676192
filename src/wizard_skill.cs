/*
 * Follows target three units up and, roughly every 0.1 s during its 3 s life, drops an attack
 * prefab from 5 units above the start point. The x offset is random from -5 to 4, since the
 * integer Range excludes its maximum.
 */
using UnityEngine;

public class wizard_skill : MonoBehaviour
{
		public GameObject target;
		public GameObject attack;
		float attack_time;
		Vector3 pos;
		Vector3 temp_point;
		// Use this for initialization
		void Start ()
		{
				temp_point = new Vector3 (0f, 3f);
				attack_time = 0f;
				Destroy (this.gameObject, 3f);
				// pos is fixed here, so drops stay over the start point while the object itself
				// follows the target.
				pos = target.transform.position + temp_point;
		}
	
		// Update is called once per frame
		void Update ()
		{
				attack_time += Time.deltaTime;
				if (attack_time > 0.1f) {
						Instantiate (attack, pos + new Vector3 (Random.Range (-5, 5), 5f, 0), transform.rotation);
						attack_time = 0f;
				}
		}
	
		void FixedUpdate ()
		{
				transform.position = target.transform.position + temp_point;
		}
}

/*
 * Moves a projectile 0.3 units in world -x each fixed step, so the -45° spawn rotation does not
 * bend its path; it hurts the first Player or heros collider it touches and is removed then or
 * after 4 s.
 */
using UnityEngine;

public class zombie_balistar_attack : MonoBehaviour 
{
	public float damage;
	Vector3 attack_speed;

	// Use this for initialization
	void Start () 
	{
		attack_speed = new Vector3 (0.3f, 0f, 0f);

		Destroy (gameObject, 4f);


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void FixedUpdate()
	{
		transform.position -= attack_speed;
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") {
			other.SendMessage ("taken_damage", (int)damage);

			Destroy (gameObject);
		}

		if (other.tag == "heros") {
			other.SendMessage ("taken_damage", (int)damage);

			Destroy (gameObject);
		}
	}
}

using UnityEngine;

public class enamy_zomie4_attack :MonoBehaviour
{
	public float damage;

	private Vector3 attack_speed;

	// Zombie4 shoots from afar: the shot flies left until it hits or its time is up.
	void Start ()
	{
		attack_speed = new Vector3(0.2f,0f,0f);
		Destroy(gameObject,3f);
	}

	void FixedUpdate()
	{
		transform.position -= attack_speed;
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if(other.CompareTag("Player"))
		{
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject);
		}
		if(other.CompareTag("heros"))
		{
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject);
		}
	}
}

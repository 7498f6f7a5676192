/*
 * Projectile moving 0.3 right each physics step; on hitting a monster or UFO it sends integer
 * damage, spawns the hit effect and is destroyed at once, and otherwise it expires after one
 * second.
 */
using UnityEngine;

public class egyptAC_attack :heros_attack_format
{

	void Start ()
	{
		attack_speed = new Vector3(0.3f,0,0);
		Destroy(gameObject,1f);
	
	}

	void Update ()
	{
		
	}
		
	void FixedUpdate()
	{
		transform.position += attack_speed;
		
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
	 
		if(other.CompareTag("monster"))
		{
			// The cast truncates, so damage 90.9 is sent as 90.
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(other.CompareTag("UFO"))
		{
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject);
		}
			
	}
}

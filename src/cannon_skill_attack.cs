/*
 * Moves a skill projectile 0.3 to the right each physics step; on touching a monster or UFO it
 * stops, sends double damage, spawns the hit effect and is removed 0.1 seconds later, and
 * otherwise it expires after one second.
 */
using UnityEngine;

public class cannon_skill_attack :heros_attack_format
{
	private bool hit;
	
	void Start ()
	{
		hit = false;
		attack_speed = new Vector3(0.3f,0,0);
		Destroy(gameObject,1f);
	
	}

	void Update ()
	{
		
	}
	
	void FixedUpdate()
	{
		if(!hit)
		{
			transform.position += attack_speed;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
	 
		if(other.CompareTag("monster"))
		{
			hit = true;
			// The cast applies before the doubling, so damage 141.6 becomes 141 and then 282.
			other.SendMessage("taken_damage",(int)damage*2);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject,0.1f);
		}
		
		if(other.CompareTag("UFO"))
		{
			hit = true;
			other.SendMessage("taken_damage",(int)damage*2);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject,0.1f);
		}
			
	}
}

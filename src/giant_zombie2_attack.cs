/*
 * A short-lived giant zombie hit box: for 0.2 seconds, any Player or heros collider it touches
 * gets taken_damage with its damage.
 */
using UnityEngine;

public class giant_zombie2_attack :MonoBehaviour
{
	public float damage;

	void Start ()
	{
		Destroy(gameObject,0.2f);
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if(other.CompareTag("Player"))
		{
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject,0.1f);
		}
		if(other.CompareTag("heros"))
		{
			other.SendMessage("taken_damage",(int)damage);
			Destroy(gameObject,0.1f);
		}
	}
}

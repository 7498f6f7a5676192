/*
 * Projectile tilted 45 degrees that moves 0.1 right and 0.05 down each physics step; it disappears
 * on touching land, or deals 1 damage to a monster first.
 */
using UnityEngine;

public class test_skill_attack : MonoBehaviour
{
	void Start ()
	{
		transform.rotation = Quaternion.Euler(0 , 0 , 45);
	}
	
	void Update ()
	{
		
	}
	void FixedUpdate()
	{
		transform.position += new Vector3(0.1f , -0.05f , 0);
	}
	void OnTriggerEnter2D(Collider2D other)
	{	
		
		if(other.CompareTag("land")){
			Destroy(gameObject);
		}else if(other.CompareTag("monster")){
			other.SendMessage("taken_damage" , 1);
			Destroy(gameObject);
		}
		
	}
}

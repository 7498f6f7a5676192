/*
 * Spawns an attack object every 0.1 seconds at a point three units above hero_prent, following it
 * each physics step, and destroys itself after ten seconds.
 */
using UnityEngine;

public class test_skill : MonoBehaviour
{
	GameObject hero;
	
	public GameObject attack;
	
	float attack_time;
	void Start ()
	{
		hero = GameObject.Find("hero_prent");
		attack_time = 0;
		Destroy(gameObject , 10);
		transform.position = hero.transform.position + new Vector3(0 , 3);
	}
	
	void Update ()
	{
		attack_time += Time.deltaTime;
		if(attack_time > 0.1f){
			Instantiate(attack , transform.position , transform.rotation);
			attack_time = 0;
		}
	}
	void FixedUpdate()
	{
		transform.position = hero.transform.position + new Vector3(0 , 3);
	}
}

/*
 * Instantiates attack_obj once per second, at the prefab's own position since no position is
 * passed.
 */
using UnityEngine;

public class ufo_ai : MonoBehaviour
{
	float attack_time;
	public GameObject attack_obj;
	void Start ()
	{
		
	}
	
	void Update ()
	{
		attack_time += Time.deltaTime;
		if(attack_time > 1){
			Instantiate(attack_obj);
			attack_time = 0;
		}
	}
	void FixedUpdate()
	{
		
	}
}

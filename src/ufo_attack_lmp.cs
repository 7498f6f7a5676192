/*
 * Moves toward where hero_prent was at Start; the Lerp factor time*0.2 grows each frame and
 * reaches 1 after five seconds, snapping onto that point. Touching land destroys it half a second
 * later.
 */
using UnityEngine;

public class ufo_attack_lmp : MonoBehaviour
{
	Vector3 target;
	float time;
	void Start ()
	{
		target = GameObject.Find("hero_prent").transform.position;
	}
	
	void Update ()
	{
		time += Time.deltaTime;
		transform.position = Vector3.Lerp(transform.position, target , time*0.2f);
		
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.CompareTag("land")){
			Destroy(gameObject , 0.5f);
		}
	}
}

/*
 * Deals stage-scaled damage to each Player or heros collider that enters its trigger and removes
 * its parent object after 1 s.
 */
using UnityEngine;

public class zombie_sheep2_attack : MonoBehaviour 
{
	int damage;

	// Use this for initialization
	void Start () 
	{
		// Stages 101 to 120 use 2000 per enamy_strong point against 1000 elsewhere, and stages
		// above 120 use enamy_strong[120] × stage/100.
		if (gamest.Instance.now_stage < 101) {
			damage = (int)(1000f * gamest.Instance.enamy_strong [gamest.Instance.now_stage]);
		} else if (gamest.Instance.now_stage > 120) {
			damage = (int)(1000f * (gamest.Instance.enamy_strong [120] * gamest.Instance.now_stage * 0.01f));
		} else {
			damage = (int)(2000f * gamest.Instance.enamy_strong [gamest.Instance.now_stage]);
		}


		// Needs a parent: with none, transform.parent is null and this line throws.
		Destroy (gameObject.transform.parent.gameObject, 1f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void FixedUpdate()
	{
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player")) {
			
			other.SendMessage ("taken_damage", damage);
		}

		if (other.CompareTag ("heros")) {
			
			other.SendMessage ("taken_damage", damage);
		}
	}
}

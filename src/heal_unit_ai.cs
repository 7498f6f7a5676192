/*
 * Short-lived healing trigger, 0.2 s at most, spawned by a healer unit. Any collider tagged
 * "Player" or "heros" that touches it gets healing based on the healer unit's grade, plus a heal
 * effect.
 */
using UnityEngine;

public class heal_unit_ai : MonoBehaviour {

	public GameObject healeffect;
	private int count;

	// Use this for initialization
	void Start () 
	{
		count = 0;
		// If nothing is touched, the object disappears after 0.2 s without healing.
		Destroy(this.gameObject, 0.2f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void  OnTriggerEnter2D(Collider2D other)
	{
		// Destroy is deferred, so several colliders can enter before removal; count caps the heals
		// at two.
		if(count<2)
		{
			if(other.CompareTag("Player"))
			{
				// The amount is 85 times unit_strong at unit_list[8]'s grade; a multiplier of 2
				// gives 170.
				other.SendMessage("healing",85*gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade]);	
				Instantiate(healeffect, this.transform.position + new Vector3(-0.5f,-0.5f,-5), this.transform.rotation);
				Destroy(this.gameObject, 0.1f);
				count++;
			}
			// A collider with neither tag is ignored and does not use up a heal.
			if(other.CompareTag("heros"))
			{
				other.SendMessage("healing",85*gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade]);	
				Instantiate(healeffect, this.transform.position + new Vector3(-0.5f,-0.5f,-5), this.transform.rotation);
				Destroy(this.gameObject, 0.1f);
				count++;
			}
		}
	}
}

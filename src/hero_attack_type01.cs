/*
 * Hero melee hitbox that lives for 0.05 s. Equipment slot 3 enlarges it, and slot 4 sets how many
 * hits it allows. On touching a "monster" or "UFO" collider it spawns a hit effect, rolls for a
 * critical hit and sends taken_damage with the damage cast to an integer.
 */
using UnityEngine;
using System.Text;

public class hero_attack_type01 : MonoBehaviour {
	
	public float damage;
	public GameObject papyun;
	private int hit_count;
	private Vector3 effect_offset;

	// Use this for initialization
	void Start () 
	{
		effect_offset = new Vector3(0,1,0);
		Destroy(this.gameObject, 0.05f);
		// For example, equip[3] = 10 scales the hitbox by 2.2.
		transform.localScale *= 2+(0.02f*gamest.Instance.hero_equip[3]);
		hit_count += gamest.Instance.hero_equip[4];
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[10]);

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void  OnTriggerEnter2D(Collider2D other)
	{

		if (other.CompareTag("monster"))
		{
			// Destroy takes effect at the end of the frame, so the hit that finds the count spent
			// still deals its damage.
			if(hit_count<=0)
			{
				Destroy(this.gameObject);
			}
			gamest.Instance.strb = new System.Text.StringBuilder();
			Instantiate(papyun, this.transform.position + effect_offset, this.transform.rotation);
			// Random.Range with integers returns 0–999, so equip[5] = 10 means luck < 50: a 5%
			// chance of double damage.
			var luck = Random.Range(0,1000); 
			if(luck<gamest.Instance.hero_equip[5]*5)
			{	
				other.SendMessage("taken_damage", (int)(damage*2));
			}       
			else
			{
				other.SendMessage("taken_damage", (int)(damage));
			}
			hit_count--;
		}
		//ufo
		else if (other.CompareTag("UFO"))
		{
			// UFOs take the same path as monsters, including the hit count and the critical roll.
			if(hit_count<=0)
			{
				Destroy(this.gameObject);
			}
			gamest.Instance.strb = new System.Text.StringBuilder();
			Instantiate(papyun, this.transform.position + effect_offset, this.transform.rotation);
			var luck = Random.Range(0,1000); 
			if(luck<gamest.Instance.hero_equip[5]*5)
			{
				other.SendMessage("taken_damage", (int)(damage*2));
			}       
			else
			{ 
				other.SendMessage("taken_damage", (int)(damage));
			}
			hit_count--;
		}
	}
}

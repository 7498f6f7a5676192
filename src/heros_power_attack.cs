/*
 * Sets up a short-lived power attack hitbox. It is scaled by hero equipment and plays a sound,
 * then damages and knocks back monsters or damages UFOs.
 */
using UnityEngine;

public class heros_power_attack : MonoBehaviour {

	// Use this for initialization
	public float damage;
	public GameObject papyun;
	Vector3 effect_offset;
	public float charge_power;

	void Start () 
	{
		effect_offset = new Vector3(0,1,0);
		
		// Lasts at most 0.2 s. A hit shortens this to 0.1 s.
		Destroy(this.gameObject,0.2f);
		// Scale factor is 3 + 0.02 × hero_equip[3]. For example, 50 gives 4×.
		transform.localScale *=  (3+(0.02f*gamest.Instance.hero_equip[3]));
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[18]);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if(other.CompareTag("monster"))
		{
			Instantiate(papyun,transform.position+effect_offset,transform.rotation);

            // Monsters take damage × 2 × charge_power, truncated. For example, 10 × 2 × 1.5 gives
            // 30.
            other.SendMessage("taken_damage", (int)(damage * 2 * charge_power));

            other.rigidbody2D.AddForce(new Vector2(75*charge_power,0));
			Destroy(this.gameObject,0.1f);
		}
		
		else if(other.CompareTag("UFO"))
		{
			// UFOs take the base damage only, with no charge multiplier or knockback.
			other.SendMessage("taken_damage",(int)(damage));
			Destroy(this.gameObject,0.1f);
		}
	}
}

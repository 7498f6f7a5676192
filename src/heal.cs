/*
 * Healing aura spell that follows the object named "hero_prent" and heals it on a repeating
 * interval. The spell's level options set its lifetime, its interval and how much it heals.
 */
using UnityEngine;

public class heal : MonoBehaviour {
	
	private GameObject hero;
	private float heal_time;
	
	private ParticleSystem particles;
	
	// Use this for initialization
	void Start () 
	{
		particles = GetComponent<ParticleSystem>();
		hero = GameObject.Find("hero_prent");
		heal_time = 0;
		// Lifetime grows with option1: option1 = 4 gives 7 s.
		Destroy(this.gameObject, 5+gamest.Instance.spell_list[6].option1*0.5f);

		// FixedUpdate later snaps the aura to the hero's exact position, so this 3-unit raise only
		// holds until the first physics step.
		transform.position = hero.transform.position + new Vector3(0,3);
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[8]);
	}
	
	// Update is called once per frame
	void Update () 
	{
		heal_time += Time.deltaTime;

		// For example, option3 = 5 heals every 2.5 s, and option2 = 5 sends 10% of the hero's
		// max_hp each time.
		if(heal_time > 3-gamest.Instance.spell_list[6].option3*0.1f)
		{
			particles.Play();
			hero.SendMessage("heal", (hero.GetComponent<hero_control>().max_hp*(5+gamest.Instance.spell_list[6].option2)*0.01f));
			heal_time = 0;
		}
	}

	void FixedUpdate()
	{
		transform.position = hero.transform.position;
	}
}

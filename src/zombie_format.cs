/*
 * Shared base for enemy behaviours. It holds the health, damage, defence and movement fields that
 * subclasses fill in. Other scripts hit the enemy through taken_damage and apply effects through
 * debuff. Each effect is a coroutine started by name. Freezes set ice_flag, which subclasses read
 * to stop moving, zero the animator speed and tint the sprites blue. Weakening effects lower
 * attack_damage by a factor for a time and then divide it out again. die_func records the kill, removes
 * the collider, knocks the body away and destroys it after one second.
 */
using UnityEngine;
using System.Collections;

public class zombie_format : MonoBehaviour {
	
	public Transform front_wallCheck;	
	public LayerMask whatIsFront;	
	
	public GameObject[] debuff_object;
	protected bool ice_flag = false;
	public GameObject attack_obj;
	
	protected float max_hp;
	protected float now_hp;
	public GameObject hp_bar;
	
	protected Vector3 temp_move_power;
	protected Vector3 temp_attack_point;

	public GameObject coin;
	public float attack_damage ;
	protected float ai_timer = 0;
	/// <summary>
	/// Evaluated when the component is created, so it uses the stage at spawn time: stage 100 gives
	/// 0.25, so hits deal 75%; at stage 400 it reaches 1 and hits deal nothing.
	/// </summary>
	protected float defence = 0 + 0.0025f*gamest.Instance.now_stage ;
	
	public Animator avata;	
	
	//=====================================
	public void taken_damage(float _damage){
		// Needs a button_effect component on the same object, and plays effect clip 11 on every
		// hit.
		GetComponent<button_effect>().button_effect_on();
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[11]);
		now_hp -= (_damage*(1-defence));		
	}
	
	//======================================
	public void debuff(int _number){
		// Codes 1, 3 and 5 are freezes that differ only in duration; 2 and 4 lower damage; any
		// other number does nothing. Freezes are skipped while one is running so the tint is not
		// added twice; the damage effects have no such guard.
		switch(_number){
			case 1:
				if(!ice_flag){
				StartCoroutine("ice");
				}
				break;
			case 2:
				StartCoroutine("poison");
				break;
			case 3:
				if(!ice_flag){
				StartCoroutine("ice2");
				}				
				break;	
			case 4:
				StartCoroutine("poison2");
				break;
			case 5:
				if(!ice_flag){
				StartCoroutine("ice3");
				}				
				break;					
		
		}	
	}
	
	//======================================
	IEnumerator ice() {
		
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[7]);
		
		avata.speed = 0;		
		ice_flag = true;
		
		GameObject ice_obj = (GameObject)Instantiate(debuff_object[0],transform.position, transform.rotation);
		ice_obj.GetComponent<ice_debuff>().target = gameObject;
		
		// Reading Renderer.material gives this renderer its own material copy, so the tint stays
		// on this enemy; the same amount is subtracted when the effect ends.
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color += new Color(-0.5f,-0.5f,1.0f, 1);
		}

		// Lasts 1 + option2*0.2 seconds, so an option2 of 5 freezes for 2 s.
		yield return new WaitForSeconds(1f + gamest.Instance.spell_list[5].option2*0.2f);
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color -= new Color(-0.5f,-0.5f,1.0f, 1);
		}		

		ice_flag = false;
		avata.speed = 1f;		
		Destroy(ice_obj);
		yield return 0;

	}	
	
	//======================================
	IEnumerator poison() {
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color += new Color(1f,-0.5f,1.0f, 1);
		}	
		
		// Keeps the factor to take out again later; an option2 of 10 gives a factor of 0.75,
		// turning 100 into 75 for 5 + option1*0.2 seconds.
		float damage_rate = (0.8f- 0.005f*gamest.Instance.spell_list[6].option2);
		attack_damage = attack_damage * damage_rate;
		
		yield return new WaitForSeconds(5f + gamest.Instance.spell_list[6].option1*0.2f);
		
		attack_damage = attack_damage / damage_rate;
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color -= new Color(1f,-0.5f,1.0f, 1);
		}				
		yield return 0;

	}	
	
	//======================================
	IEnumerator ice2() {
		
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[7]);
		
		avata.speed = 0;		
		ice_flag = true;
		
		GameObject ice_obj = (GameObject)Instantiate(debuff_object[0],transform.position, transform.rotation);
		ice_obj.GetComponent<ice_debuff>().target = gameObject;
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color += new Color(-0.5f,-0.5f,1.0f, 1);
		}

		// Duration grows with unit 4's skill level: level 10 freezes for 1.5 s.
		yield return new WaitForSeconds(1f + gamest.Instance.unit_list[4].skill_level*0.05f);
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color -= new Color(-0.5f,-0.5f,1.0f, 1);
		}		

		ice_flag = false;
		avata.speed = 1f;		
		Destroy(ice_obj);
		yield return 0;

	}		
	
	//======================================
	IEnumerator poison2() {
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color += new Color(1f,-0.5f,1.0f, 1);
		}	
		
		// Runs 3 + skill_level rounds of 10 s each, cutting damage by 0.9 - skill_level*0.005 per
		// round. Level 0 gives 0.9 for 30 s; level 20 gives 0.8 for 230 s.
		for(int i=0; i<(3+gamest.Instance.unit_list[1].skill_level);i++){	
		float damage_rate = (0.9f- gamest.Instance.unit_list[1].skill_level*0.005f);
		attack_damage = attack_damage * damage_rate;
		yield return new WaitForSeconds(10f);		
			attack_damage = attack_damage / damage_rate;
		}
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color -= new Color(1f,-0.5f,1.0f, 1);
		}				
		yield return 0;
	}	
	
	//======================================
	IEnumerator ice3() {
		
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[7]);
		
		avata.speed = 0;		
		ice_flag = true;
		
		GameObject ice_obj = (GameObject)Instantiate(debuff_object[0],transform.position, transform.rotation);
		ice_obj.GetComponent<ice_debuff>().target = gameObject;
		
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color += new Color(-0.5f,-0.5f,1.0f, 1);
		}

		// Fixed 3 s with no upgrade scaling.
		yield return new WaitForSeconds(3f);
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()) { 
			sr.material.color -= new Color(-0.5f,-0.5f,1.0f, 1);
		}		

		ice_flag = false;
		avata.speed = 1f;		
		Destroy(ice_obj);
		yield return 0;

	}	
	
	
	//===============================================
	IEnumerator die_func() {
		
		// A missing key reads as 1; the count is read, increased and stored on every death.
		int zombie_die = PlayerPrefs.GetInt("die_zombie_count",0001);
		zombie_die++;
		
		PlayerPrefs.SetInt("die_zombie_count",zombie_die);
		
		// Removing the collider stops further hits. The Rigidbody2D shortcut requires a body on
		// the object, and the force throws the corpse up and to the right.
		Destroy(GetComponent<BoxCollider2D>());
		rigidbody2D.AddForce(new Vector2(60f,60f));
		Destroy(this.gameObject,1f);
		
		yield return 0;
	}		


	
}

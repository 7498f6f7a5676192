/*
 * Drives a hero that walks right until something on the whatIsFront layers lies within 3 units of
 * front_wallCheck, then fires a Doctor_attack projectile. Stats are derived at Start from the
 * shared gamest grade and equipment tables. Update polls detection on the shared AI interval,
 * refreshes the HP bar, starts death once and triggers attacks. FixedUpdate walks only while
 * nothing is detected and no attack runs.
 */
using UnityEngine;
using System.Collections;

public class Doctor_ai : heros_format {
	
	bool front_walled;

	bool die;
	GameObject temp_hp_bar;
	float attack_time;
	bool attacking;
	float attack_damage;
	float move_speed;
	float groundRadius = 3f;
	
	void Start () {

		temp_attack_point = new Vector3(0.5f, 0.5f, 0f);

			temp_hp_bar = (GameObject)Instantiate(hp_bar);
			temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
			temp_hp_bar.transform.FindChild("Foreground").GetComponent<UISprite>().SetDimensions(100, 17);

		// Health gains 2% per equip level, so a grade multiplier of 1.5 and equip level 5 give 800
		// * 1.5 * 1.1 = 1320.
		max_hp = now_hp = 800f * gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade] * (1f + (gamest.Instance.hero_equip[7] * 0.02f));
	
		// Defence adds 0.005 per grade, with the grade capped at 100 for a maximum of 0.5, plus
		// 0.0025 per equip level.
		defence = 0f + ((0.005f) * Mathf.Min(100, gamest.Instance.unit_list[8].unit_grade)) + (gamest.Instance.hero_equip[7] * 0.0025f);
		attack_speed = 3f;
		move_speed = 1.1f;
		attacking = false;
		attack_damage = (int)((85f) * gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade] * (1f + (gamest.Instance.hero_equip[7] * 0.01f)));

	}
	
	
	void Update () {
		ai_timer += Time.deltaTime;
		attack_time += Time.deltaTime;

		//AI
		if(ai_timer > gamest.Instance.ai_time) {
		front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront);
			ai_timer = 0f;
			avata.SetBool("insic", front_walled);
		}

		temp_hp_bar.GetComponent<hp_bar_red>().temp_UIProgressBar.value = now_hp / max_hp;

		if(now_hp > 0)
		{	}
		else if(!die)
		{
		StartCoroutine("die_func");
		die = true;
		}

		// attack_time resets only when the shot fires, and attacking blocks a second start during
		// the 0.5 second wind-up.
		if(attack_time > attack_speed && front_walled && !attacking) {
		StartCoroutine("normal_attack");
		}

	}

	void OnDisable() {
	}

	void FixedUpdate() {
		
		// move_lock multiplies the step, so a value of zero holds the unit still.
		if(front_walled == false && !attacking) {
		temp_move_power.x = move_speed * gamest.Instance.move_lock;
		transform.position += temp_move_power;
		}
	}

	IEnumerator normal_attack() {

		attacking = true;
		avata.Play("doctor3");
		yield return new WaitForSeconds(0.5f);
		// The damage is set on the prefab before instantiating, so the spawned copy carries it.
		attack_obj.GetComponent<Doctor_attack>().damage = attack_damage;
		Instantiate(attack_obj, transform.position + temp_attack_point, Quaternion.Euler(0f,0f,-90f));
		attack_time = 0f;
		attacking = false;
		yield return 0;
	}

	IEnumerator skill_attack() {


		attacking = true;
		avata.Play("doctor3");
		yield return new WaitForSeconds(0.5f);
		Instantiate(unit_skill, transform.position + temp_attack_point, Quaternion.Euler(0f,0f,-90f));
		attack_time = 0f;
		attacking = false;
		yield return 0;
	}


	
}

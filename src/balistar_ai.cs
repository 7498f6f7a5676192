/*
 * Drives a ranged allied unit that walks forward until something sits in front of it, then fires
 * timed shots. Start derives health, defence and damage from the shared gamest state for unit slot
 * 4 and equipment slot 7. Update refreshes the blocked check on a throttle, feeds the health bar
 * and picks an attack. FixedUpdate moves the unit only while it is neither blocked nor attacking.
 * Both attack coroutines hold the attacking flag until the projectile spawns.
 */
using UnityEngine;
using System.Collections;

public class balistar_ai : heros_format {
	bool front_walled = false;
	float groundRadius = 3f;
	GameObject temp_hp_bar;
	bool die = false;
	float attack_time = 0f;
	bool attacking = false;
	float attack_damage;
	float move_speed;
	// Use this for initialization
	void Start () {

		// Spawn offset added to the unit's position when either projectile is instantiated.
		temp_attack_point = new Vector3 (0.5f, 0.5f, 0);
		temp_hp_bar =  (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
		temp_hp_bar.transform.FindChild("Foreground").GetComponent<UISprite>().SetDimensions(100, 17);
		// Example: unit_strong 1.5 at this grade and equipment level 10 give 200 * 1.5 * 1.2 = 360
		// health.
		max_hp = 200f * gamest.Instance.unit_strong [gamest.Instance.unit_list[4].unit_grade] * (1+ gamest.Instance.hero_equip[7]*0.02f);
		now_hp = max_hp;
		// The grade term is capped at 100, so it adds at most 0.5; grade 40 with equipment 10
		// gives 0.2 + 0.025 = 0.225.
		defence = 0f + 0.005f * (Mathf.Min (100, gamest.Instance.unit_list [4].unit_grade)) + gamest.Instance.hero_equip [7] * 0.0025f;
		attack_speed = 2.5f;
		move_speed = 1f;
		attacking = false;
		// Truncated to a whole number, e.g. 100 * 1.5 * 1.1 = 165.
		attack_damage = (int)(100f * gamest.Instance.unit_strong[gamest.Instance.unit_list[4].unit_grade]*(1+gamest.Instance.hero_equip[7]*0.01f));
	}
	// Update is called once per frame
	void Update () {
		ai_timer += Time.deltaTime;
		attack_time += Time.deltaTime;

		// The overlap test runs only once per gamest.Instance.ai_time seconds, so front_walled can
		// lag behind the scene by up to that interval.
		if (ai_timer > gamest.Instance.ai_time) {
			front_walled = Physics2D.OverlapCircle (front_wallCheck.position, groundRadius, whatIsFront);
			ai_timer = 0;
			avata.SetBool ("insic", front_walled);
		} 

		if (temp_hp_bar != null) {
			if (temp_hp_bar.activeSelf) {
				temp_hp_bar.GetComponent<hp_bar_red> ().temp_UIProgressBar.value = now_hp/max_hp;
			}
		}


		if (now_hp <= 0) {
			// The die flag keeps die_func from starting again on later frames while health stays
			// at or below zero.
			if (die == false) {
				StartCoroutine ("die_func");
				die = true;
			} 
		} 
		if ((attack_time > attack_speed) && front_walled && !attacking) {
			// Random.Range with ints excludes the upper bound, so this picks from 0..100 and the
			// skill fires on 10 of 101 values.
			if (Random.Range (0, 101) < 10)
				StartCoroutine ("skill_attack");
			else
				StartCoroutine ("normal_attack");
		}
	}
	void OnDisable(){
	}
	void FixedUpdate(){
		if (!front_walled && !attacking) {
			// Moves a fixed amount per physics step, not scaled by time, with move_lock acting as
			// a global multiplier.
			temp_move_power.x = move_speed * gamest.Instance.move_lock;
			transform.position += temp_move_power;
		}
	}

	IEnumerator normal_attack(){
		// Set before the first yield, so it is already true on the next Update and no second
		// attack can start during the wait.
		attacking = true;
		avata.Play ("attack");
		yield return new WaitForSeconds (0.5f);
		// The damage is written onto the prefab's component before cloning, so the new projectile
		// copies it.
		attack_obj.GetComponent<balistar_attack> ().damage = attack_damage;
		Instantiate (attack_obj, transform.position + temp_attack_point, Quaternion.Euler(0, 0, -45));
		attack_time = 0;
		attacking = false;
		yield return 0;
	}
	IEnumerator skill_attack(){
		attacking = true;
		avata.Play ("attack");
		yield return new WaitForSeconds (0.5f);
		unit_skill.GetComponent<balistar_skill_attack> ().damage = attack_damage;
		Instantiate (unit_skill, transform.position  + temp_attack_point, Quaternion.Euler(0, 0, 90));
		attack_time = 0;
		attacking = false;
		yield return 0;
	}
}

/*
 * Viking ally unit on heros_format. Start derives HP, defence and damage from unit slot 7's grade
 * and equip slot 7, and spawns a red HP bar targeting this object. Update checks for a blocker in
 * front every ai_time seconds, refreshes the bar, starts die_func once at zero HP, and when the
 * cooldown has passed with something in front rolls between a skill and a normal attack.
 * FixedUpdate walks forward only while unblocked and not attacking. While the skill object exists,
 * hits cost 1 HP each against a hit counter.
 */
using UnityEngine;
using System.Collections;

public class viking_ai : heros_format
{
		bool front_walled;
		float groundRadius = 0.1f;
	
		GameObject temp_hp_bar;
		GameObject skill_obj;
		int hit_count;
		bool die;
		float attack_time;
		bool attacking;
		float attack_damage;
		float move_speed;
	
		// Use this for initialization
		void Start ()
		{
				hit_count = 10;
				temp_attack_point = new Vector3 (0.5f, 0.5f, 0f);
				// bar on
				temp_hp_bar = (GameObject)Instantiate (hp_bar);
				temp_hp_bar.GetComponent<hp_bar_red> ().target = this.gameObject;
				// unit_visual
				temp_hp_bar.transform.FindChild ("Foreground").GetComponent<UISprite> ().SetDimensions (100, 17);
				// For example, a strength factor of 2 and equip level 10 gives 1800*2*1.2 = 4320
				// HP.
				max_hp = now_hp = 1800 * gamest.Instance.unit_strong [gamest.Instance.unit_list [7].unit_grade] * (1 + gamest.Instance.hero_equip [7] * 0.02f);
		
				// Grade adds 0.5% per level, capped at 100 levels (0.5), plus 0.25% per equip
				// level. taken_damage scales incoming damage by (1 - defence).
				defence = 0f + 0.005f * Mathf.Min (100, gamest.Instance.unit_list [7].unit_grade) + gamest.Instance.hero_equip [7] * 0.0025f;

				move_speed = 1.1f;

				attacking = false;
				attack_time = 1f;
		
				attack_damage = (int)(50f * gamest.Instance.unit_strong [gamest.Instance.unit_list [7].unit_grade] * (1 + gamest.Instance.hero_equip [7] * 0.01f));
		}
	
		// Update is called once per frame
		void Update ()
		{
				ai_timer += Time.deltaTime;
				attack_time += Time.deltaTime;
				if (ai_timer > gamest.Instance.ai_time) {
						front_walled = Physics2D.OverlapCircle (front_wallCheck.position, groundRadius, whatIsFront);
			
						ai_timer = 0f;	
						avata.SetBool ("insic", front_walled);
			
				}
				temp_hp_bar.GetComponent<hp_bar_red> ().temp_UIProgressBar.value = now_hp / max_hp;
		
				if (now_hp > 0) {
						//alive
				} else {
						// die
						if (die == false) {
				
								StartCoroutine ("die_func");
								die = true;
				
						}
			
			
				}



				// Random.Range(0,101) yields 0 to 100, so the skill fires on 10 of 101 values.
				if (attack_time > attack_speed && front_walled && !attacking) {
						// 각성기 10퍼
						if (UnityEngine.Random.Range (0, 101) < 10) {
								StartCoroutine ("skill_attack");
						} else {
								StartCoroutine ("normal_attack");
						}
				}
		}

		void OnDisable ()
		{
				Destroy (skill_obj);
		}

		void FixedUpdate ()
		{
		
				if (!front_walled && !attacking) {
			 
						temp_move_power.x = move_speed * gamest.Instance.move_lock;
						transform.position += temp_move_power;
				}
		}
		
		public override void taken_damage (float _damage)
		{
				// Trace: a fresh skill sets hit_count to 10, and each hit costs 1 HP and lowers
				// it. The ninth hit brings it to 1 and destroys skill_obj, after which normal
				// damage applies.
				if (skill_obj != null && hit_count > 0) {
						now_hp -= 1f;
						hit_count--;
						if (hit_count == 1)
								Destroy (skill_obj);
				} else {
						now_hp -= _damage * (1 - defence);
				}
		}
		
		IEnumerator normal_attack ()
		{
				attacking = true;
		
				avata.Play ("Viking3");
		
				yield return new WaitForSeconds (0.7f);
				attack_obj.GetComponent<Viking_attack> ().damage = attack_damage;
				Instantiate (attack_obj, transform.position + temp_attack_point, transform.rotation);
				attack_time = 0;
				attacking = false;
				yield return 0;
		}
	
		IEnumerator skill_attack ()
		{
				attacking = true;
		
				yield return new WaitForSeconds (0.5f);
				unit_skill.GetComponent<viking_skill> ().target = this.gameObject;
				// Only one skill object is kept. A repeat roll while it exists just refills
				// hit_count to 10.
				if (skill_obj == null) {
						skill_obj = (GameObject)Instantiate (unit_skill, transform.position + temp_attack_point, transform.rotation);
				}
		
				attack_time = 0;
				hit_count = 10;
				attacking = false;
				yield return 0;
		}
}

/*
 * Witch ally unit on heros_format, with stats from unit slot 2's grade and equip slot 7. A blocker
 * check runs every ai_time seconds, and the unit walks while unblocked. Once the 1-second cooldown
 * passes with something in front, it plays attack and fires a witch_attack half a second later.
 * die_func starts once when HP reaches zero.
 */
using UnityEngine;
using System.Collections;

public class witch_ai : heros_format
{
		bool front_walled;
		float groundRadius = 0.2f;
		GameObject temp_hp_bar;
		bool die;
		float attack_time;
		bool attacking;
		float attack_damage;
		float move_speed;
	
		// Use this for initialization
		void Start ()
		{
				temp_attack_point = new Vector3 (1f, 2f, 0f);
				// bar on
				temp_hp_bar = (GameObject)Instantiate (hp_bar);
				temp_hp_bar.GetComponent<hp_bar_red> ().target = this.gameObject;
				// unit_visual
				temp_hp_bar.transform.FindChild ("Foreground").GetComponent<UISprite> ().SetDimensions (100, 17);
				// For example, a strength factor of 2 and equip level 5 gives 750*2*1.1 = 1650 HP.
				max_hp = now_hp = 750 * gamest.Instance.unit_strong [gamest.Instance.unit_list [2].unit_grade] * (1 + gamest.Instance.hero_equip [7] * 0.02f);
		
				defence = 0f + 0.005f * Mathf.Min (100, gamest.Instance.unit_list [2].unit_grade) + gamest.Instance.hero_equip [7] * 0.0025f;
		
				attack_speed = 1f;
				move_speed = 1.4f;
				attacking = false;
		
				// 논네임드의 공격력
				attack_damage = (int)(80f * gamest.Instance.unit_strong [gamest.Instance.unit_list [2].unit_grade] * (1 + gamest.Instance.hero_equip [7] * 0.01f));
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
		
				// attacking blocks a second coroutine during the 0.5 s wait. attack_time resets
				// only after the shot, so the cooldown counts from the shot.
				if (attack_time > attack_speed && front_walled && !attacking) {
						StartCoroutine ("normal_attack"); 
				}
		}
	
		void OnDisable ()
		{
		}

		void FixedUpdate ()
		{
		
				if (!front_walled && !attacking) {
			 
						temp_move_power.x = move_speed * gamest.Instance.move_lock;
						transform.position += temp_move_power;
				}
		}
	
		IEnumerator normal_attack ()
		{
				attacking = true;
		
				avata.Play ("attack");
		
				yield return new WaitForSeconds (0.5f);
				// Damage is written into the prefab before Instantiate so the new copy carries it.
				attack_obj.GetComponent<witch_attack> ().damage = attack_damage;
				Instantiate (attack_obj, transform.position + temp_attack_point, transform.rotation);
				attack_time = 0;
				attacking = false;
				yield return 0;
		}
}

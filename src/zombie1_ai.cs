/*
 * Drives a basic walking enemy built on zombie_format. Start clones its health bar and sets its
 * stats from the current stage and its transformation index. Update does several jobs: it polls
 * the front check on the shared ai_time interval, refreshes the bar, handles death once and starts
 * attacks. FixedUpdate moves the enemy left while nothing blocks it. front_walled gates both
 * moving and attacking, and the attacking flag keeps only one attack coroutine running at a time.
 */
using UnityEngine;
using System.Collections;

public class zombie1_ai : zombie_format {
	
	bool front_walled = false;
	private float groundRadius = 0.1f;
	
	GameObject temp_hp_bar;
	GameObject ufo;
	
	bool die = false;
	float attack_time = 0;
	bool attacking = false;
	
	float move_speed;
	float attack_speed;
	
	public int transformation;
	
	void Awake(){
	

	}	
	
	//===========================================
	void Start() {
		
		// The prefab reference itself is scaled to zero and only the clone is set back to one, so
		// the prefab keeps zero scale afterwards.
		hp_bar.transform.localScale = new Vector3(0,0,0);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target = gameObject;
		temp_hp_bar.transform.localScale = new Vector3(1,1,1);			
		
		temp_attack_point = front_wallCheck.position;
		// Found by clone name; stays null when no such object exists, and the death branch checks
		// for that.
		ufo = GameObject.Find("UFOsm(Clone)");
		ice_flag = false;
		attacking = false;
		zombie_formating();
	}
	
	//===========================================
	void zombie_formating(){
		
		// transformation picks the sprite and the row of zombie_status_list: column 1 adds to
		// health, column 0 to damage.
		transform.Find("zombie1/cha_E 1_0").GetComponent<SpriteRenderer>().sprite = battle_system.battle_obj.GetComponent<battle_system>().zombie_img_list[transformation];
		
		// Three tiers: stages below 61, 61 to 120, and above 120. For example, stage 10 with a
		// status value of 100 and an enamy_strong of 2 gives max_hp (500+100)*2 = 1200.
		if(gamest.Instance.now_stage < 61){
			max_hp = now_hp = (500+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)((50+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 1f;
			move_speed = 1.3f;
		}
		else if(gamest.Instance.now_stage > 120){
			// Above 120 the stage-120 factor is scaled by now_stage*0.01, so stage 150 uses 1.5
			// times enamy_strong[120].
			max_hp = now_hp = (2000+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*(gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
			attack_damage = (350 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*(gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
			attack_speed = 0.8f;
			move_speed = 1.56f;
		}
		else{
			max_hp = now_hp = (2000+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)((350 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 0.8f;
			move_speed = 1.56f;
		}
		
	}
	
	//===========================================
	void Update() {
		ai_timer += Time.deltaTime;
		attack_time += Time.deltaTime;
		
		// The overlap test runs only every ai_time seconds; between polls front_walled keeps its
		// last value.
		if(ai_timer > gamest.Instance.ai_time){
			front_walled = Physics2D.OverlapCircle(front_wallCheck.position,groundRadius,whatIsFront);

		
			ai_timer = 0;
		
			avata.SetBool("insic",front_walled);
		}
		
		if(temp_hp_bar != null && temp_hp_bar.activeSelf){
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value = now_hp/max_hp;
		}
		
		if(now_hp <= 0){
			// now_hp stays at or below zero until the object is destroyed a second later, so die
			// makes the coin and remaining_decrease happen once.
			if(!die){
			Instantiate(coin, transform.position + new Vector3(0,1.5f,0), transform.rotation);
			if(ufo != null){
				ufo.SendMessage("remaining_decrease");
			}
			StartCoroutine("die_func");
			die = true;
			}
		}
		
		// attack_time is only reset after the strike lands, so attack_speed counts from the last
		// hit, not from the start of the wind-up.
		if(attack_time > attack_speed && front_walled && (!attacking)){
			StartCoroutine("zombie_attack");
		}
		
	}	

	//===================================================================
	void OnDisable(){
	}
	
	//===========================================
	void FixedUpdate(){
		// Moves a fixed distance per physics step, not scaled by time; a move_lock of 0 stops all
		// movement, and attacking or being frozen also halts it.
		if(!front_walled && !ice_flag && !attacking){
			temp_move_power.x = -move_speed*gamest.Instance.move_lock;
			transform.position = transform.position + temp_move_power;			
		}


	}	
	
	//===============================================
	IEnumerator zombie_attack() {
		attacking = true;
		avata.Play("attack2");		
		yield return new WaitForSeconds(0.7f);	
		// Damage is written to the prefab before cloning, so the spawned hit carries attack_damage
		// as it is now, including any weakening.
		attack_obj.GetComponent<enamy_zomie1_attack>().damage = attack_damage;
		Instantiate(attack_obj, front_wallCheck.position, transform.rotation);


		attack_time = 0;
		attacking = false;
		yield return 0;

	} 	
}

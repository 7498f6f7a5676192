/*
 * Drives an enemy that walks slowly and, on meeting something in whatIsFront, spawns its attack
 * object at its own position and removes itself. Health, freezes and death come from
 * zombie_format. Unlike zombie1_ai, it polls the front check every physics step and keeps moving
 * during its short attack delay.
 */
using UnityEngine;
using System.Collections;

public class zombie_sheep_ai : zombie_format {
	
	bool front_walled = false;
	private float groundRadius = 0.2f;
	
	GameObject temp_hp_bar;
	GameObject ufo;
	
	bool die = false;
	float attack_time = 0;
	bool attacking = false;
	
	float move_speed;
	float attack_speed;
	

	void Awake(){
		// The bar is cloned in Awake at prefab scale, before Start sets health, so it reads 0/0
		// until Start runs.
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target = gameObject;		
	}	
	
	//===========================================
	void Start() {
		ufo = GameObject.Find("UFOsm(Clone)");
		
		// Health tiers: below 101, 101 to 120, and above 120. The top tier scales the stage-120
		// factor by now_stage*0.01, so stage 130 gives 3000*enamy_strong[120]*1.3.
		if(gamest.Instance.now_stage < 101){
			max_hp = now_hp = 1500*gamest.Instance.enamy_strong[gamest.Instance.now_stage];

		}
		else if(gamest.Instance.now_stage > 120){
			max_hp = now_hp = 3000*gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f;
		}
		else{
			max_hp = now_hp = 2500*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
		}
		
		attack_speed = 1;
		move_speed = 0.5f;
		ice_flag = false;
		attacking = false;
	}
	
	//===========================================
	void Update() {

		attack_time += Time.deltaTime;
		
		if(temp_hp_bar != null && temp_hp_bar.activeSelf){
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value = now_hp/max_hp;
		}
		
		if(now_hp <= 0){
			if(!die){
			Instantiate(coin, transform.position + new Vector3(0,1.5f,0), transform.rotation);
			if(ufo != null){
				ufo.SendMessage("remaining_decrease");
			}
			StartCoroutine("die_func");
			die = true;
			}
		}
		
		if(attack_time > attack_speed && front_walled && (!attacking)){
			StartCoroutine("zombie_attack");
		}
		
	}	

	//===================================================================
	void OnDisable(){
	
	}
	
	//===========================================
	void FixedUpdate(){
		
		// Checked every physics step, so front_walled is current when Update tests it.
		front_walled = Physics2D.OverlapCircle(front_wallCheck.position,groundRadius,whatIsFront);
		avata.SetBool("insic",front_walled);
		
		if(!front_walled && !ice_flag){
			temp_move_power.x = -move_speed*gamest.Instance.move_lock;
			transform.position = transform.position + temp_move_power;			
		}


	}	
	
	//===============================================
	IEnumerator zombie_attack() {
		// attacking blocks a second start during the 0.1 s delay. The object is destroyed 0.1 s
		// after spawning the blast, and now_hp is untouched, so this path drops no coin and sends
		// no remaining_decrease.
		attacking = true;
		
		yield return new WaitForSeconds(0.1f);	
		Instantiate(attack_obj, transform.position, transform.rotation);

		attack_time = 0;
		attacking = false;
		Destroy(gameObject,.1f);
		yield return 0;

	} 	
}

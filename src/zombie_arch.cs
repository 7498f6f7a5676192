/*
 * Runs one ranged zombie built on zombie_format. Start clones its own hp bar, finds the UFO object
 * and sets its stats from the current stage. Update checks for a blocker ahead every
 * gamest.ai_time seconds, refreshes the bar, handles death once and starts an attack when the
 * cooldown has passed and something is in front. FixedUpdate walks it left only while it is
 * unblocked, not frozen and not attacking, and zombie_attack fires a projectile that carries
 * attack_damage.
 */
using UnityEngine;
using System.Collections;

public class zombie_arch : zombie_format {
	
	private bool front_walled;
	private GameObject temp_hp_bar;
	
	private GameObject ufo;
	
	private bool die;
	
	//attack
	private float attack_time;
	private bool attacking;
	 
	  float groundRadius = 3f;
	
	
	private float move_speed;
	
	private float attack_speed;
	
	public int transformation;
	

	void Awake () {
		
		
	}
	
	// Use this for initialization
	void Start () {

		hp_bar.transform.localScale=new Vector3(0f,0f,0f);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		// The cloned bar follows this zombie through its target field.
		temp_hp_bar.GetComponent<hp_bar_script>().target = gameObject;
		temp_hp_bar.transform.localScale = new Vector3(1f,1f,1f);
		
		temp_attack_point = new Vector3(-0.5f,0.5f,0f);
		
		// Finds the UFO by its clone name; the result is null when none exists, and the death code
		// checks for that.
		ufo = GameObject.Find("UFOsm(Clone)");
		
		ice_flag = false;
		attacking = false;
		
		zombie_formating();
	}
	//101층 부터 
	
	private void  zombie_formating () {
		// There are three tiers by now_stage. Stages below 101 use bases of 1500 hp and 380 damage
		// scaled by that stage's enamy_strong, and stages 101 to 120 use 3200 and 700. Stages
		// above 120 add per-transformation bonuses from battle_system and scale by
		// enamy_strong[120] times now_stage / 100.
		if(gamest.Instance.now_stage<101){ 
			max_hp = now_hp = 1500f*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)(380*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 1.5f;
			move_speed = 0.8f;
		}else if( gamest.Instance.now_stage >120){
		 	
			// At stage 150 with enamy_strong[120] equal to 2, the factor is 2 * 150 * 0.01 = 3, so
			// hp is (3200 + bonus) * 3.
			max_hp = now_hp= (3200+  battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*(gamest.Instance.enamy_strong[120]
			*gamest.Instance.now_stage*0.01f); 
			attack_damage = (700+  battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])
			*(gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
			
			attack_speed = 0.75f;
			move_speed = 1.2f;
			
		}else{
			
			max_hp = now_hp = 3200f*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)(700*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 1.2f;
			move_speed = 1.2f * 0.8f;
		}
	}
	
	// Update is called once per frame
	void Update () {
		ai_timer += Time.deltaTime;
		attack_time +=  Time.deltaTime;
		
		// The overlap check runs only every ai_time seconds, so front_walled can lag behind the
		// real scene by up to that long.
		if(ai_timer > gamest.Instance.ai_time){
		front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront);
		ai_timer = 0f;
		avata.SetBool("insic",front_walled);
		}
		
		if(temp_hp_bar != null && temp_hp_bar.activeSelf) { 
		    temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value = now_hp/max_hp ;
		}
		
		// die lets this block run only once: one coin, one remaining_decrease message and one
		// die_func coroutine, even while hp stays at or below zero.
		if(now_hp <= 0&&!die){
			
			UnityEngine.Object.Instantiate(coin,transform.position+new Vector3(0f,1.5f,0f),transform.rotation);	
			
			if(ufo != null){
				ufo.SendMessage("remaining_decrease");
			}
			StartCoroutine("die_func");
			die = true;
		}
			
			// attacking blocks overlapping attack coroutines, and attack_time resets only when a
			// shot fires, so the cooldown counts from the previous shot.
			if(attack_time > attack_speed && front_walled&&!attacking ) StartCoroutine("zombie_attack");
		
	}
	void OnDisable (){
		
	}
	
	void FixedUpdate (){
		if(!front_walled && ice_flag == false && !attacking ){
		// move_lock multiplies the step, so a move_lock of 0 stops this zombie in place.
		temp_move_power.x = -move_speed*gamest.Instance.move_lock;
		transform.position += temp_move_power;
		}
	}
	
	IEnumerator zombie_attack () {
			attacking =true;
			avata.Play("attack");
			// The shot leaves 0.7 seconds into the animation, and the zombie holds still meanwhile
			// because FixedUpdate checks attacking.
			yield return new WaitForSeconds (0.7f);
			// Damage is written on the prefab before Instantiate, so the clone copies the current
			// value.
			attack_obj.GetComponent<zombie_arch_attack>().damage = attack_damage;
			UnityEngine.Object.Instantiate(attack_obj,transform.position+temp_attack_point,Quaternion.Euler(0f,0f,-16f));
			attack_time = 0f;
			attacking=false;
			yield return 0;
	}
	
}

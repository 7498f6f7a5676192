/*
 * Spear zombie that walks left and, once blocked, attacks in front of itself. Start clones a
 * following HP bar, finds UFOsm(Clone) and sets HP, damage, attack interval and speed for one of
 * three stage bands. Update rechecks the front every ai_time seconds, refreshes the HP bar and
 * handles death once. When blocked it starts zombie_attack after more than attack_speed seconds.
 * The attack spawns attack_obj carrying attack_damage and stops movement while it runs.
 */
using UnityEngine;
using System.Collections;

public class zombie_spearman : zombie_format {
	
	/// <summary>
	/// Set by the periodic overlap check; it stops movement and allows attacks.
	/// </summary>
	bool front_walled;
	float groundRadius = 0.2f;
	public LayerMask whatIsFront;
	
	
	GameObject temp_hp_bar = null;
	
	/// <summary>
	/// Stays null when no UFOsm(Clone) exists at Start; the death code checks for that before
	/// sending.
	/// </summary>
	GameObject ufo = null;
	
	bool die = false;
	float attack_time = 0f;
	/// <summary>
	/// Set during zombie_attack. It stops FixedUpdate movement and stops Update from starting a
	/// second attack.
	/// </summary>
	bool attacking = false;
	
	float move_speed;
	float attack_speed;
	
	/// <summary>
	/// Row index into zombie_status_list; only used past stage 120.
	/// </summary>
	public int transformation;
	
	
	void Awake() {
	}
	
	
	void Start () {
		// The source hp_bar is shrunk to zero and only the clone is set back to full size.
		hp_bar.transform.localScale = new Vector3(0,0,0);
		
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		
		temp_hp_bar.GetComponent<hp_bar_script>().target = this.gameObject;
		
		temp_hp_bar.transform.localScale = new Vector3(1,1,1);
		
		
		ufo = GameObject.Find("UFOsm(Clone)");
		
		ice_flag = false;
		
		attacking = false;
		
		zombie_formating();
	}
	
	void zombie_formating(){
		// Stage bands: below 101, 101 to 120, and above 120. The first two index enamy_strong by
		// the stage itself.
		if(gamest.Instance.now_stage<101){
			
			max_hp = now_hp = 2000 * gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			
			attack_damage = (int)(380 * gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			
			attack_speed = 1f;
			
			move_speed = 1.4f;
		}
		else if(gamest.Instance.now_stage>120){
			
			// Past stage 120, column 1 of this zombie's row is added to the base HP and column 0
			// to the base damage. The total is then scaled by enamy_strong[120] × stage × 0.01.
			// For example, at stage 130 with a row bonus of 0 and enamy_strong[120] equal to 2, HP
			// is 4000 × 2 × 1.3 = 10400.
			max_hp = now_hp = (4000+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1]) * (gamest.Instance.enamy_strong[120] * gamest.Instance.now_stage*0.01f);
			
			// Unlike the other bands, this result has no int cast.
			attack_damage = (650+battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0]) * (gamest.Instance.enamy_strong[120] * gamest.Instance.now_stage*0.01f);
			
			attack_speed = 1.2f;
			
			move_speed = 1.68f;
		}
		else{
			
			max_hp = now_hp = 4000 * gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			
			attack_damage = (int)(650 * gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			
			attack_speed = 0.8f;
			
			move_speed = 1.68f;
		}
		
	
	}
	
	void Update () {
		
		ai_timer += Time.deltaTime;
		
		attack_time += Time.deltaTime;
		
		if(this.ai_timer > gamest.Instance.ai_time)
		{
			ai_timer = 0;
			
			// True while any collider on whatIsFront is within groundRadius of front_wallCheck.
			front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront);
			
			avata.SetBool("insic",front_walled);
		}
		if(temp_hp_bar != null && temp_hp_bar.activeSelf)
		{ // hp바 저장
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value = now_hp/max_hp;
		}
		
		
		if(now_hp <= 0)
		{
			if(!die){ // 송이버섯 코인 창조
				// Spawns the coin 1.5 units above the body.
				Instantiate (coin, transform.position+new Vector3(0f, 1.5f,0f), transform.rotation);
				
				if(ufo!=null){
					
					ufo.SendMessage("remaining_decrease");
				}
				
				StartCoroutine("die_func"); // die코루틴 시작
				die = true;
			}
		}
		
		// attack_time also grows during the 0.7 second wind-up and is reset only after the hit. So
		// with attack_speed 1 the hits come about every 1.7 seconds.
		if(this.attack_time > attack_speed && front_walled && !attacking){ //공격
			StartCoroutine("zombie_attack");
		}
		
	}
	
	void OnDisable(){
	}
	
	void FixedUpdate()
	{
		
		if(!front_walled && !ice_flag && !attacking)
		{ // 앞에 벽이 없으면 오브젝트를 이동시킨다
			  
			// Moves left each physics step with no time scaling here; move_lock multiplies the
			// speed.
			temp_move_power.x = -move_speed* gamest.Instance.move_lock;
			
			transform.position += temp_move_power;
		}
	
	}
	
	
	IEnumerator zombie_attack(){ 
		
		attacking = true;
		
		avata.Play("attack");
		
		yield return new WaitForSeconds( 0.7f );
		
		// Writes the damage onto the attack_obj source before cloning, so the spawned clone
		// carries the same value.
		attack_obj.GetComponent<stage3_attack>().damage = attack_damage;
		
		// Spawns the hit at the front check point, using the zombie's rotation.
		Instantiate (attack_obj, this.front_wallCheck.transform.position, transform.rotation);
		attack_time = 0f;
		attacking = false;
		
		yield return 0;
		
	}
	
}

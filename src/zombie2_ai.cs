/*
 * Drives one enemy that walks left until something blocks it and then attacks on a cooldown, with
 * its sprite and stats chosen by the transformation index. Start builds the health bar, looks up
 * the spawner and calls zombie_formating to set stats for the current stage. Update refreshes the
 * front check only every gamest ai_time seconds. FixedUpdate movement and the attack trigger both
 * act on that cached value. On death it drops a coin and notifies the spawner once, guarded by
 * die.
 */
using UnityEngine;
using System.Collections;

public class Zombie2_ai : zombie_format {
	private bool front_walled;
	/// <summary>
	/// Radius of the overlap circle at front_wallCheck; at 0.1 only something almost touching the
	/// check point counts as blocking.
	/// </summary>
	private float groundRadius = 0.1f;
	private GameObject temp_hp_bar;
	private GameObject ufo;
	private bool die;
	private float attack_time;
	private bool attacking;
	private float move_speed;
	private float attack_speed;
	/// <summary>
	/// Indexes both zombie_img_list and the rows of zombie_status_list, where column 0 adds to
	/// damage and column 1 adds to health, so it must be valid for both.
	/// </summary>
	public int transformation;

	void Awake(){
	}
	
	//각종 초기화와 이미지 변경.
	void Start () {

		// The hp_bar object is shrunk to zero before cloning; the clone copies that scale, so its
		// own scale is set back to 1 right after.
		hp_bar.transform.localScale=new Vector3(0,0,0);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target=gameObject;
		temp_hp_bar.transform.localScale=new Vector3(1,1,1);
		// Matches only an object named with the "(Clone)" suffix; it can be null, which is why the
		// death path checks it before SendMessage.
		ufo=GameObject.Find("UFOsm(Clone)");
		ice_flag=false;
		attacking=false;
		zombie_formating();
	}

	//좀비 종류 따라 이미지 변경 및 스테이지 따른 스테이터스 변경
	void zombie_formating(){
		transform.Find("zombie2/cha_E 1_19").GetComponent<SpriteRenderer>().sprite = battle_system.battle_obj.GetComponent<battle_system>().zombie_img_list[transformation];
		
		// Below stage 61 the bases are 800 health and 240 damage; above 120 the multiplier becomes
		// enamy_strong[120]*now_stage*0.01, so stage 150 uses 1.5 times the stage-120 entry and
		// keeps growing past the table.
		if(gamest.Instance.now_stage<61){
			max_hp=now_hp=(800 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage=(240 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_speed=2.5f;
			move_speed=1;
		}else if(gamest.Instance.now_stage>120){
			max_hp=now_hp=(2300 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*(gamest.Instance.enamy_strong[120]*(gamest.Instance.now_stage)*0.01f);
			attack_damage=(900 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*(gamest.Instance.enamy_strong[120]*(gamest.Instance.now_stage)*0.01f);
			attack_speed=3;
			move_speed=1.2f;
		}else{
			max_hp=now_hp=(2300 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage=(900 + battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list[transformation,0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_speed=2;
			move_speed=1.2f;
		}
	}

	//좀비 체력 변경 및 패배시 처리.
	void Update () {
		ai_timer+=Time.deltaTime;
		attack_time+=Time.deltaTime;

		// Between samples front_walled keeps its last value, so stopping and attacking can lag by
		// up to ai_time.
		if(ai_timer>gamest.Instance.ai_time){
			front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius,whatIsFront);
			ai_timer=0;
			avata.SetBool("insic",front_walled);
		}

		if(temp_hp_bar!=null&&temp_hp_bar.activeSelf){
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value=now_hp/max_hp;
		}

		if(now_hp<=0){

			// Without the die flag every frame at zero health would spawn another coin and notify
			// the spawner again.
			if(!die){
				Instantiate(coin,transform.position+new Vector3(0f,1.5f,0f),transform.rotation);
				if(ufo!=null){
					ufo.SendMessage("remaining_decrease");
				}
				StartCoroutine("die_func");
				die=true;
			}
		}

		// The attacking flag keeps a second attack coroutine from starting while one is still
		// waiting out its wind-up.
		if(attack_time>attack_speed&&front_walled&&!attacking){
			StartCoroutine("zombie_attack");
		}
	}
	void OnDisable(){
	}

	//전면에 뭔가 있으면 정지, 아니면 이동.
	void FixedUpdate(){

		// Movement happens per physics step, not scaled by deltaTime; move_lock multiplies the
		// speed, so a value of 0 halts every unit using it.
		if(!front_walled&&!ice_flag&&!attacking){
			temp_move_power.x=-move_speed*gamest.Instance.move_lock;
			transform.position=transform.position+temp_move_power;
		}
	}

	//지정된 함수에 따라 공격.
	IEnumerator zombie_attack(){
		attacking=true;
		avata.Play("attack");
		yield return new WaitForSeconds(0.7f);
		// Damage is written onto the attack_obj prefab before instantiating, so the spawned copy
		// carries this zombie's value.
		attack_obj.GetComponent<enamy_zomie2_attack>().damage=attack_damage;
		Instantiate(attack_obj,front_wallCheck.transform.position,transform.rotation);
		// The cooldown is reset only after the hit spawns, so the next attack needs attack_speed
		// seconds counted from the strike.
		attack_time=0;
		attacking=false;
		yield return 0;
	}
}

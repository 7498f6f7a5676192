/*
 * Runs a heavy enemy with high health, fixed attack damage and a defence value that rises with
 * page and stage. It samples its front check every physics step and attacks every 3 seconds after
 * a 1.1-second wind-up. Death drops one coin and notifies the spawner once.
 */
using UnityEngine;
using System.Collections;

public class Zombie5_ai : zombie_format {
	private bool front_walled;
	private float groundRadius = 1f;
	private GameObject temp_hp_bar;
	private GameObject ufo;
	private bool die;
	private float attack_time;
	private bool attacking;
	private float move_speed;
	private float attack_speed;

	void Start () {
		ufo=GameObject.Find("UFOsm(Clone)");
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target=gameObject;
		// Health scales with the stage, but attack_damage stays at 1000 on every stage.
		max_hp=now_hp=5000*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
		// Defence grows by 0.5 per 30 overall stages counted as (stage_page-1)*10+now_stage: page
		// 1 stage 30 gives 0.5, and page 2 stage 10 gives 0.5*20/30 ≈ 0.33.
		defence=0+0.5f*((gamest.Instance.stage_page-1)*10+gamest.Instance.now_stage)/30;
		attack_damage=1000;
		attack_speed=3;
		move_speed=0.5f;
		ice_flag=false;
		attacking=false;
	}

	//사망처리, 공격속도 충족시 공격.
	void Update () {
		attack_time+=Time.deltaTime;

		if(temp_hp_bar.activeSelf){
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value=now_hp/max_hp;
		}

		if(now_hp<=0){

			if(!die){
				Instantiate(coin,transform.position+new Vector3(0f,1.5f,0f),transform.rotation);
				if(ufo!=null){
					ufo.SendMessage("remaining_decrease");
				}
				StartCoroutine("die_func");
				die=true;
			}
		}

		if(attack_time>attack_speed&&front_walled&&!attacking){
			StartCoroutine("zombie_attack");
		}
	}
	void OnDisable(){
	}

	//충돌처리 및 이동.
	void FixedUpdate(){
		front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius,whatIsFront);
		avata.SetBool("insic",front_walled);

		if(!front_walled&&!ice_flag&&!attacking){
			temp_move_power.x=-move_speed*gamest.Instance.move_lock;
			transform.position=transform.position+temp_move_power;
		}
	}

	//지정된 함수에 따라 공격.
	IEnumerator zombie_attack(){
		attacking=true;
		avata.Play("attack");
		yield return new WaitForSeconds(1.1f);
		// It writes to the enamy_zomie1_attack component, so attack_obj must carry that component
		// type.
		attack_obj.GetComponent<enamy_zomie1_attack>().damage=attack_damage;
		Instantiate(attack_obj,front_wallCheck.transform.position,transform.rotation);
		attack_time=0;
		attacking=false;
		yield return 0;
	}
}

/*
 * Runs a slow, tough enemy whose health scales with the stage through enamy_strong, with a fixed
 * one-second attack cycle. Unlike the other zombies, it samples the front check on every physics
 * step instead of waiting for ai_timer. Death handling drops one coin and notifies the spawner,
 * guarded by die.
 */
using UnityEngine;
using System.Collections;

public class Zombie3_ai : zombie_format {
	private bool front_walled;
	private float groundRadius = 0.1f;
	private GameObject temp_hp_bar;
	private GameObject ufo;
	private bool die;
	private float attack_time;
	private bool attacking;
	private float move_speed;
	private float attack_speed;

	//각종 초기화. 스테이지에 따라 체력 변화.
	void Start () {
		ufo=GameObject.Find("UFOsm(Clone)");
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target=gameObject;
		// 3000 base health times the stage multiplier; no damage or stage bands are set here.
		max_hp=now_hp=3000*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
		attack_speed=1;
		move_speed=0.2f;
		ice_flag=false;
		attacking=false;
	}

	//체력 변화 처리 및 죽은 유무 처리. 공격속도 충족시 공격.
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
	
	//전면 충돌처리 및 충돌 확인, 이동.
	void FixedUpdate(){
		// Sampled each physics step, so it stops and starts attacking as soon as something enters
		// the radius.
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
		// No damage value is written onto attack_obj before spawning, so the hit carries whatever
		// the prefab already holds.
		yield return new WaitForSeconds(1.0f);
		Instantiate(attack_obj,front_wallCheck.transform.position,transform.rotation);
		attack_time=0;
		attacking=false;
		yield return 0;
	}
}

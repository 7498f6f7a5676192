/*
 * Runs a ranged enemy that stops once anything is within 3 units of its front check and then fires
 * an attack object from a fixed offset. Start sets health, integer damage and speeds from three
 * stage bands. The other methods share the ai_timer sampling, movement and one-time death path
 * used by Zombie2_ai. Because the radius is large, it halts and attacks from a distance.
 */
using UnityEngine;
using System.Collections;

public class Zombie4_ai : zombie_format {
	private bool front_walled;
	/// <summary>
	/// A 3-unit radius makes this enemy stop and attack well before reaching its target.
	/// </summary>
	private float groundRadius = 3f;
	private GameObject temp_hp_bar;
	private GameObject ufo;
	private bool die;
	private float attack_time;
	private bool attacking;
	private float move_speed;
	private float attack_speed;

	void Awake(){
	}
	
	//초기화.
	void Start () {

		hp_bar.transform.localScale=new Vector3(0,0,0);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target=gameObject;
		temp_hp_bar.transform.localScale=new Vector3(1,1,1);

		ufo=GameObject.Find("UFOsm(Clone)");
		ice_flag=false;
		attacking=false;

		// Damage is cast to int, dropping the fraction: a multiplier of 1.5 below stage 61 gives
		// 110*1.5 = 165.
		if(gamest.Instance.now_stage<61){
			max_hp=now_hp=250*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage=(int)(110*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed=2.5f;
			move_speed=0.8f;
		}else if(gamest.Instance.now_stage>120){
			// Above stage 120 the scale is enamy_strong[120]*now_stage*0.01, so stage 200 doubles
			// the stage-120 entry; speed is 1.6*0.7 = 1.12.
			max_hp=now_hp=1000*gamest.Instance.enamy_strong[120]*(gamest.Instance.now_stage)*0.01f;
			attack_damage=(int)(500*gamest.Instance.enamy_strong[120]*(gamest.Instance.now_stage)*0.01f);
			attack_speed=2;
			move_speed=1.6f*0.7f;
		}else{
			max_hp=now_hp=1000*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage=(int)(500*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed=2;
			// Slightly slower than the 1.12 used above stage 120.
			move_speed=1.2f*0.8f;
		}
		// The attack spawns from this offset relative to the body, left and up, not at
		// front_wallCheck.
		temp_attack_point.x=-0.5f;
		temp_attack_point.y=0.5f;
	}

	//체력 변경 및 패배시 처리.
	void Update () {
		ai_timer+=Time.deltaTime;
		attack_time+=Time.deltaTime;

		if(ai_timer>gamest.Instance.ai_time){
			front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius,whatIsFront);
			ai_timer=0;
			avata.SetBool("insic",front_walled);
		}

		if(temp_hp_bar!=null&&temp_hp_bar.activeSelf){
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

//전면에 뭔가 있으면 정지, 아니면 이동.
	void FixedUpdate(){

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
		// The damage is copied onto the prefab's enamy_zomie4_attack component before cloning, so
		// the spawned attack carries it.
		attack_obj.GetComponent<enamy_zomie4_attack>().damage=attack_damage;
		Instantiate(attack_obj,transform.position+temp_attack_point,transform.rotation);
		attack_time=0;
		attacking=false;
		yield return 0;
	}
}

/*
 * Runs a standalone enemy that keeps its own health, defence and debuff handling instead of
 * deriving from zombie_format. It walks left until something lies within 5 units and then attacks
 * on a one-second cooldown. Damage arrives as a "cri_N" or "nocri_N" string through taken_damage,
 * which both spawns a damage label and lowers health. Freeze and poison debuffs run as coroutines
 * that tint the sprites and later undo the tint.
 */
using UnityEngine;
using System.Collections;

public class alien1_ai : MonoBehaviour {
	public Transform front_wallCheck;
	private bool front_walled;
	public LayerMask whatIsFront;
	private float groundRadius = 5f;

	public GameObject[] debuff_object;
	public GameObject attack_obj;
	public GameObject damage_view;
	public GameObject hp_bar;
	private GameObject temp_hp_bar;
	public GameObject coin;
	public Animator avata;

	private GameObject ufo;

	private float max_hp;
	private float now_hp;
	private bool die;

	private bool ice_flag;

	private float attack_time;
	private bool attacking;
	private float defence;
	private float move_speed;
	private float attack_speed;
	

//초기화
	void Start (){
		// Looks for "UFOsm" without the clone suffix, and the death path calls it without a null
		// check.
		ufo=GameObject.Find("UFOsm");
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_script>().target=gameObject;
		// Health is 10 plus twice the stage, so stage 5 gives 20.
		max_hp=now_hp=10+2*gamest.Instance.now_stage;
		// Defence comes from hero_status[2] modulo 30, as a share of 30; a value of 15 gives 0.25,
		// which cuts incoming damage by a quarter in taken_damage.
		defence=0+0.5f*(gamest.Instance.hero_status[2]%30)/30;
		attack_speed=1;
		move_speed=1.5f;
		ice_flag=false;
		attacking=false;
	}

//각종 상태에 대한 처리
	void Update (){
		attack_time+=Time.deltaTime;

		if(now_hp>0){
			temp_hp_bar.GetComponent<hp_bar_script>().temp_UIProgressBar.value=now_hp/max_hp;
		}else if(now_hp<=0){

			if(!die){
				Instantiate(coin,transform.position+new Vector3(0f,1.5f,0f),transform.rotation);
				ufo.SendMessage("remaining_decrease");
				die=true;
			}
			// Removal is delayed 0.2 seconds after health reaches zero.
			Destroy(gameObject,0.2f);
		}

		if(attack_time>attack_speed&&front_walled&&!attacking){
			StartCoroutine("attack");
		}
	}

	void OnDisable(){
	}

//전면충돌시 이동정지, 비충돌, 빙결 아닐때 이동.
	void FixedUpdate(){
		front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius,whatIsFront);
		avata.SetBool("insic",front_walled);

		// Unlike the zombies, movement here does not wait for an attack to finish, only for a
		// clear front and no freeze.
		if(!front_walled&&!ice_flag){
			transform.position+=new Vector3(-move_speed*gamest.Instance.move_lock,0);
		}
	}

//데미지 관련 처리
	public void taken_damage(string _damage){
		// The string must hold an underscore followed by text float.Parse accepts; "cri_100" with
		// defence 0.25 removes 75 health.
		string[] parts = _damage.Split ('_');
		switch(parts[0]){
			case "cri":
				// The colour is set on the damage_view prefab before cloning, so each label picks
				// up the colour of its own hit.
				damage_view.GetComponent<UILabel>().color=Color.red;
				break;
			case "nocri":
				damage_view.GetComponent<UILabel>().color=Color.white;
				break;
		}
		GameObject temp_damage_view = (GameObject)Instantiate(damage_view,transform.position,transform.rotation);
		temp_damage_view.GetComponent<damage_view>().target=gameObject;
		if(parts[0]=="nocri"){
			temp_damage_view.GetComponent<UILabel>().fontSize=250;
		}
		temp_damage_view.SendMessage("settext",parts[1]);

		now_hp-=float.Parse(parts[1])*(1-defence);
	}

//상태이상 처리
	public void debuff(int _number){
		switch(_number){
			// A second freeze while frozen is ignored, but poison has no such guard, so
			// overlapping poisons each tick on their own.
			case 1:
				if(!ice_flag){
					StartCoroutine("ice");
				}
				break;
			case 2:
				StartCoroutine("poison");
				break;
		}
	}

//빙결
	IEnumerator ice(){
		avata.speed=0;
		ice_flag=true;
		GameObject ice_obj=(GameObject)Instantiate(debuff_object[0],transform.position,transform.rotation);
		ice_obj.GetComponent<ice_debuff>().target=gameObject;
		foreach(SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()){
			// The tint is added here and the same colour subtracted afterwards, so the sprites
			// return to their earlier colour.
			sr.material.color=sr.material.color+(new Color(-0.5f,-0.5f,1,1));
		}
		// Freeze lasts 1 second plus 0.05 per point of spell_list[5].option2, so option2 of 10
		// gives 1.5 seconds.
		yield return new WaitForSeconds(1+gamest.Instance.spell_list[5].option2*0.05f);
		foreach(SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()){
			sr.material.color=sr.material.color-(new Color(-0.5f,-0.5f,1,1));
		}

		ice_flag=false;
		avata.speed=1;
		Destroy(ice_obj);
		yield return 0;
	}

//중독.
	IEnumerator poison(){
		foreach(SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()){
			sr.material.color=sr.material.color+(new Color(1,-0.5f,1,1));
		}

		// Five ticks of 10 damage one second apart, 50 before defence; each tick goes through
		// taken_damage, so each one shows a label.
		for(int a=0;a<5;a++){
			taken_damage("nocri_10");
			yield return new WaitForSeconds(1);			
		}

		foreach(SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>()){
			sr.material.color=sr.material.color-(new Color(1,-0.5f,1,1));
		}
		yield return 0;
	}

//지정된 공격.
	IEnumerator attack(){
		attacking=true;
		avata.Play("attack");
		yield return new WaitForSeconds(0.7f);
		// No damage is written onto attack_obj here; it spawns at a fixed offset left and above
		// the body.
		Instantiate(attack_obj,transform.position+new Vector3(-0.4f,0.5f),transform.rotation);
		attack_time=0;
		attacking=false;
		yield return 0;
	}
}

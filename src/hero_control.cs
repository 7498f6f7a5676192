/*
 * The player's hero on "hero_prent". Its stats come from hero_status and hero_equip as the hero
 * information window shows them. joystic, attack_button and freeauto send the moves and attacks (the
 * d-pad's knob steers through self_joystick.pos): a tap spawns a hero_attack_type01 swing, a held
 * charge a heros_power_attack. Enemy attacks send taken_damage, the heal spell heal, heal_unit_ai
 * healing and the meteor swarm ufo_boom. At 0 HP, the lose popup opens; in infinity the run ends
 * through battle_system instead.
 */
using UnityEngine;

public class hero_control : MonoBehaviour {

	public float now_hp;
	public float max_hp;
	public float move_speed = 2;
	public Animator avata;

	public GameObject attack_obj;
	public GameObject power_attack_obj;
	public GameObject hp_bar;
	public GameObject lose_pop;

	GameObject temp_hp_bar;
	float attack_damage;
	float defence;
	float move_direction;
	bool die;
	Vector3 temp_move_power;
	Vector3 temp_attack_point;

	void Start () {
		max_hp = now_hp = 1300*gamest.Instance.unit_strong[gamest.Instance.hero_status[0]]*(1+gamest.Instance.hero_equip[2]*0.02f);
		attack_damage = (int)(80*gamest.Instance.unit_strong[gamest.Instance.hero_status[1]]*(1+gamest.Instance.hero_equip[0]*0.01f));
		defence = 0.0025f*gamest.Instance.hero_status[2];
		temp_attack_point = new Vector3(0.5f,0.5f,0);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
	}

	void Update () {
		if(temp_hp_bar != null){
			temp_hp_bar.GetComponent<hp_bar_red>().temp_UIProgressBar.value = now_hp/max_hp;
		}
		if(now_hp <= 0 && !die){
			die = true;
			move_none();
			if(Application.loadedLevelName == "infinity"){
				battle_system.battle_obj.SendMessage("end_stage");
			}
			else{
				lose_pop.SetActive(true);
			}
		}
	}

	// The key pad sends move_right/move_left/move_none; the d-pad's knob (self_joystick.pos) steers otherwise.
	void FixedUpdate(){
		float direction = move_direction != 0 ? move_direction : self_joystick.pos.x;
		if(move_direction == 0 && !die) avata.SetBool("move", direction != 0);
		temp_move_power.x = direction*move_speed*gamest.Instance.move_lock;
		transform.position += temp_move_power;
	}

	void move_right(){
		move_direction = 1;
		avata.SetBool("move", true);
	}

	void move_left(){
		move_direction = -1;
		avata.SetBool("move", true);
	}

	void move_none(){
		move_direction = 0;
		avata.SetBool("move", false);
	}

	void attack(){
		avata.Play("attack");
		attack_obj.GetComponent<hero_attack_type01>().damage = attack_damage;
		Instantiate(attack_obj, transform.position + temp_attack_point, transform.rotation);
	}

	void power_charge(){
		avata.SetBool("charge", true);
	}

	void power_uncharge(){
		avata.SetBool("charge", false);
	}

	void power_attack(float _charge){
		power_uncharge();
		avata.Play("attack");
		power_attack_obj.GetComponent<heros_power_attack>().damage = attack_damage;
		power_attack_obj.GetComponent<heros_power_attack>().charge_power = _charge;
		Instantiate(power_attack_obj, transform.position + temp_attack_point, transform.rotation);
	}

	void heal(float _heal){
		now_hp = Mathf.Min(max_hp, now_hp + _heal);
	}

	void healing(float _heal){
		heal(_heal);
	}

	public void taken_damage(float _damage){
		now_hp -= (_damage*(1-defence));
	}

	void ufo_boom(float _rate){
		now_hp -= max_hp*_rate;
	}
}

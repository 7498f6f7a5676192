/*
 * Controls one walking enemy. Start clones a health bar that follows it, picks its sprite by
 * transformation from battle_system's image list, and derives health, damage, attack interval and
 * speed from the current stage. Update looks for a blocking object ahead, keeps the bar in step
 * with health, handles death once, and starts attacks. FixedUpdate walks it left while nothing
 * blocks it and ice_flag is false. The front_walled flag set by the check both halts the walk and
 * enables attacks, and attacking keeps attacks from overlapping.
 */
using UnityEngine;
using System.Collections;

public class stage2_zombie1_ai : zombie_format
{
	private bool front_walled = false;

	private float groundRadius = 0.2f;

	private GameObject temp_hp_bar;
	private GameObject ufo;

	private bool die = false;

	private float attack_time = 0;
	private bool attacking = false;
	private float move_speed;
	private float attack_speed;

	public int transformation = 0;

	void Awake ()
	{
	}

	// Use this for initialization
	void Start ()
	{
		// The prefab's scale is zeroed before cloning and only the clone is set back to 1, so the
		// bar on this instance shows at full size.
		hp_bar.transform.localScale = new Vector3 (0, 0, 0);
		temp_hp_bar = (GameObject)(Instantiate (hp_bar));
		temp_hp_bar.GetComponent<hp_bar_script> ().target = gameObject;
		temp_hp_bar.transform.localScale = new Vector3 (1, 1, 1);

		ufo = GameObject.Find ("UFOsm(Clone)");

		ice_flag = false;
		attacking = false;

		zombie_formating ();
	}

	private void zombie_formating() {
		transform.Find("z1/monster2_0").GetComponent<SpriteRenderer> ().sprite = battle_system.battle_obj.GetComponent<battle_system> ().zombie_img_list [transformation];
		if (gamest.Instance.now_stage < 81) {
			// Stages below 81 use the lower base values, e.g. a status column 1 of 300 with
			// enamy_strong 1.5 gives (1200 + 300) * 1.5 = 2250 hp.
			max_hp = now_hp = (1200+ battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)((250 + battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 1;
			move_speed = 1.3f;
		} else if (gamest.Instance.now_stage > 120) {
			// Past stage 120 the table stops and the multiplier becomes the stage-120 strength
			// times stage/100, e.g. enamy_strong[120] = 2 at stage 150 gives 2 * 150 * 0.01 = 3.
			max_hp = now_hp = (3200+battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 1])*(gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
			attack_damage = (450 + battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 0])*(gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
			attack_speed = 1.2f;
			move_speed = 1.82f;
		} else {
			max_hp = now_hp = (3200+battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 1])*gamest.Instance.enamy_strong[gamest.Instance.now_stage];
			attack_damage = (int)((450 + battle_system.battle_obj.GetComponent<battle_system> ().zombie_status_list [transformation, 0])*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
			attack_speed = 0.8f;
			move_speed = 1.56f;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		ai_timer += Time.deltaTime;
		attack_time += Time.deltaTime;

		
		// The overlap test runs only once ai_timer passes gamest.Instance.ai_time, so front_walled
		// can lag a blocker by up to that interval.
		if (ai_timer > gamest.Instance.ai_time) {
			front_walled = Physics2D.OverlapCircle (front_wallCheck.position, groundRadius, whatIsFront);
			ai_timer = 0;
			avata.SetBool ("insic", front_walled);
		}

		if (temp_hp_bar != null && temp_hp_bar.activeSelf) {
			temp_hp_bar.GetComponent<hp_bar_script> ().temp_UIProgressBar.value = now_hp / max_hp;
		}
	
		if (now_hp > 0) {

		} else {
			// die makes the coin drop, the message and die_func happen once, although Update sees
			// hp at or below zero on every later frame.
			if (die == false) {
				Instantiate (coin, transform.position + new Vector3 (0, 1.5f, 0), transform.rotation);
				if (ufo != null) {
					ufo.SendMessage ("remaining_decrease");
				}
				StartCoroutine ("die_func");
				die = true;
			}
		}
			
		// attacking is set as the coroutine starts, so no second attack begins during its 0.7 s
		// wait; attack_time resets only after the hit, so hits come about attack_speed + 0.7 s
		// apart, e.g. 1.7 s below stage 81.
		if (attack_time > attack_speed &&  front_walled == true && !attacking ) {
			StartCoroutine ("zombie_attack");
		}
	}

	private void OnDisable() {
	}

	void FixedUpdate ()
	{
		if (front_walled == false && ice_flag == false) {
			// The step is a fixed distance per physics tick, scaled by gamest.Instance.move_lock;
			// only x of temp_move_power is set here.
			temp_move_power.x = -(move_speed*gamest.Instance.move_lock);
			transform.position +=temp_move_power;
		}
	}

	IEnumerator zombie_attack() {
		attacking = true;
		avata.Play ("attack");
		yield return new WaitForSeconds( 0.7f );
		// The damage is written on the prefab before cloning, so the spawned hit carries this
		// zombie's attack_damage.
		attack_obj.GetComponent<enamy_zomie1_attack> ().damage = attack_damage;
		Instantiate (attack_obj,front_wallCheck.transform.position,transform.rotation);
		attack_time = 0;
		attacking = false;
		yield return 0;
	}

}

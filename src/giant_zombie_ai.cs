/*
 * Walks a giant zombie left until something on the whatIsFront layers blocks its front, then
 * strikes on a timer. Start spawns its health bar and calls formating, which subclasses override
 * to pick base stats that set_status scales by stage strength and the transformation row. Update
 * polls the front check every ai_time seconds, refreshes the bar, drops a coin once at zero health
 * and starts zombie_attack when the interval has passed. FixedUpdate moves it while it is
 * unblocked, not iced and not attacking.
 */
using UnityEngine;
using System.Collections;

public class giant_zombie_ai : giant_zombie_format {

	private bool front_walled;
	private GameObject temp_hp_bar;
	private bool die;
	private float attack_time;
	private bool attacking;
	private float groundRadius = 1;

	void Start () 
	{
		hp_bar.transform.localScale = new Vector3(0,0,0);
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<giant_zombie_hpbar>().target = this.gameObject;
		temp_hp_bar.transform.localScale = new Vector3(1,1,1);
		ice_flag = false;
		attacking = false;
		formating();
	}

	protected virtual void formating()
	{
		if(gamest.Instance.now_stage<61)
			set_status(2500, 150, 2.5f, 0.8f);
		else
			set_status(5000, 800, 2f, 0.8f*1.2f);
	}

	// transformation picks the row of zombie_status_list: column 1 adds to health, column 0 to damage.
	protected void set_status(float _hp, float _damage, float _attack_speed, float _move_speed)
	{
		// Past stage 120 the enamy_strong lookup stops at index 120 and scales linearly: stage 150
		// uses enamy_strong[120]×1.5.
		float strong = gamest.Instance.now_stage>120 ? gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f : gamest.Instance.enamy_strong[gamest.Instance.now_stage];
		int[,] status = battle_system.battle_obj.GetComponent<battle_system>().zombie_status_list;
		max_hp = now_hp = (_hp+status[transformation,1])*strong;
		attack_damage = (int)((_damage+status[transformation,0])*strong);
		attack_speed = _attack_speed;
		move_speed = _move_speed;
	}

	void Update () 
	{	
		ai_timer+=Time.deltaTime;
		attack_time+=Time.deltaTime;

		if(ai_timer>gamest.Instance.ai_time)
		{
			front_walled = (Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront)!=null);
			ai_timer = 0;
			avata.SetBool("insic", front_walled);
		}

		if(temp_hp_bar != null && temp_hp_bar.activeSelf)
		{
			temp_hp_bar.GetComponent<giant_zombie_hpbar>().temp_UIProgressBar.value = now_hp/max_hp;
		}

		if(now_hp <= 0)
		{  
			if(!die)
			{
				Instantiate(coin, transform.position + new Vector3(0,1.5f,0), transform.rotation);
				StartCoroutine("die_func");
				die = true;
			}
		}

		if((attack_time > attack_speed && front_walled && !attacking))
		{
			StartCoroutine("zombie_attack");
		}
	}

	void FixedUpdate()
	{
		if(!front_walled && !ice_flag && !attacking)
		{
			temp_move_power.x = -move_speed*gamest.Instance.move_lock;
			transform.position += temp_move_power;
		}
	}

	IEnumerator zombie_attack()
	{
		// Set first so that Update starts no second coroutine during the one-second windup;
		// attack_time resets only after the hit.
		attacking = true;
		avata.Play("attack");
		yield return new WaitForSeconds(1f);
		// Damage is written onto the prefab before it is copied, so the spawned hit box carries
		// it.
		attack_obj.GetComponent<giant_zombie2_attack>().damage =  attack_damage;
		Instantiate(attack_obj, front_wallCheck.transform.position, this.transform.rotation);
		attack_time = 0;
		attacking = false;
		yield return 0;
	}

}

/*
 * Controls a slow shield enemy that walks left until something is in front of it. It has health
 * scaled by the stage, a following health bar and a coin drop on death. It runs its wall check
 * every physics step rather than on the shared AI timer.
 */
using UnityEngine;

public class stage3_shield : zombie_format
{
	private bool front_walled = false;

	private float groundRadius = 0.1f;

	private GameObject temp_hp_bar;
	private GameObject ufo;

	private bool die = false;

	private float attack_time = 0;
	private bool attacking = false;
	private float move_speed;
	private float attack_speed;

	void Start ()
	{

		ufo = GameObject.Find ("UFOsm");
		temp_hp_bar = (GameObject)(Instantiate (hp_bar));
		temp_hp_bar.GetComponent<hp_bar_script> ().target = gameObject;

		// Example: enamy_strong 1.5 gives 1000 * 1.5 = 1500 hp, truncated to an integer.
		max_hp = now_hp = (int)(1000*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
		attack_speed = 1;
		move_speed = 0.5f;

		ice_flag = false;
		attacking = false;
	}

	// Update is called once per frame
	void Update ()
	{

		attack_time += Time.deltaTime;

		// The bar is updated only while alive. Once hp is at or below zero, removal is requested
		// after 0.2 s on each frame until the object is gone.
		if (now_hp > 0) {
			temp_hp_bar.GetComponent<hp_bar_script> ().temp_UIProgressBar.value = now_hp / max_hp;
		} else {
			if (die == false) {
				Instantiate (coin, transform.position + new Vector3 (0, 1.5f, 0), transform.rotation);
				ufo.SendMessage ("remaining_decrease");
				die = true;
			}
			Destroy (gameObject, 0.2f);
		}


		if (attack_time > attack_speed &&  front_walled == true && !attacking ) {
		}
	}

	private void OnDisable() {
		
	}

	void FixedUpdate ()
	{
		front_walled = Physics2D.OverlapCircle (front_wallCheck.position, groundRadius, whatIsFront);
		avata.SetBool ("insic", front_walled);

		if (front_walled == false && ice_flag==false && !attacking) {
			transform.position += new Vector3(-(move_speed*gamest.Instance.move_lock) ,0);
		}
	}
}

/*
 * Shared base for the player's summoned units, the twin of zombie_format on the player's side. It
 * holds the health, defence, timing and movement fields that subclasses fill in at Start. Enemy
 * attacks hit a unit through taken_damage, heal_unit_ai heals it through healing, and the meteor
 * swarm's ufo_boom takes that share of its full health. die_func, started by name, removes the
 * collider, knocks the body back and destroys it after one second; its HP bar then removes itself.
 */
using UnityEngine;
using System.Collections;

public class heros_format : MonoBehaviour {

	public Transform front_wallCheck;
	public LayerMask whatIsFront;

	public GameObject attack_obj;
	public GameObject unit_skill;

	protected float max_hp;
	protected float now_hp;
	public GameObject hp_bar;

	protected Vector3 temp_move_power;
	protected Vector3 temp_attack_point;

	// Seconds between attacks; viking_ai never sets it, so it keeps this value.
	public float attack_speed = 1f;
	protected float ai_timer = 0;
	protected float defence = 0;

	public Animator avata;

	//=====================================
	public virtual void taken_damage(float _damage){
		now_hp -= (_damage*(1-defence));
	}

	void healing(float _heal){
		now_hp = Mathf.Min(max_hp, now_hp + _heal);
	}

	void ufo_boom(float _rate){
		now_hp -= max_hp*_rate;
	}

	//===============================================
	IEnumerator die_func() {
		Destroy(GetComponent<BoxCollider2D>());
		rigidbody2D.AddForce(new Vector2(-60f,60f));
		Destroy(this.gameObject,1f);
		yield return 0;
	}
}

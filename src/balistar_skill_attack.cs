/*
 * A projectile that lives for one second and sends taken_damage to monsters and UFOs it passes
 * through. Only monsters also receive debuff.
 */
using UnityEngine;

public class balistar_skill_attack : heros_attack_format {
	int count = 3;
	// Use this for initialization
	void Start () {
		attack_speed =  new Vector3(0.2f, 0, 0);
		Destroy(gameObject, 1f);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void FixedUpdate(){
		transform.position += attack_speed;
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.CompareTag ("monster")) {
			other.SendMessage("taken_damage", (int)damage);
			other.SendMessage("debuff", 3);
			Instantiate(papyun, transform.position, transform.rotation);
			// count is decremented before the test, so hits one to three leave 2, 1 and 0, and the
			// fourth hit destroys it.
			if (--count < 0) Destroy (gameObject);
		}else if (other.CompareTag ("UFO")) {
			other.SendMessage("taken_damage", (int)damage);
			Instantiate(papyun, transform.position, transform.rotation);
			if (--count < 0) Destroy (gameObject);
		}
	}
}

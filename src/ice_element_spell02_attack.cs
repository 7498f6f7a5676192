/*
 * Moves a projectile diagonally down-right each physics step until it touches land, a monster or a
 * UFO. On touching one it spawns papyun, hits monsters and UFOs with scaled damage, slows no more,
 * and is destroyed 0.1 s later.
 */
using UnityEngine;

public class ice_element_spell02_attack : heros_attack_format {
	
	bool hit;
	// Use this for initialization
	void Start () {
		attack_speed = new Vector3(0.2f,-0.2f,0);
		transform.rotation = Quaternion.Euler(0,0,45);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.CompareTag("land")){
			// Disabling the collider first keeps a second trigger from firing during the 0.1 s
			// before destruction.
			GetComponent<BoxCollider2D>().enabled=false;
			Instantiate(papyun,transform.position,transform.rotation);
			hit = true;
			Destroy(this.gameObject,0.1f);
		}
		else  if(other.CompareTag("monster")){
			GetComponent<BoxCollider2D>().enabled=false;
			hit = true;
			Instantiate(papyun,transform.position,transform.rotation);
			// Damage scales with the third option of spell 5, e.g. at level 2 it is damage ×
			// (50+10) × 0.01 = 60% of damage.
			other.SendMessage("taken_damage",damage*(50+gamest.Instance.spell_list[5].option3*5)*0.01f);
			other.SendMessage("debuff",1);
			Destroy(this.gameObject,0.1f);
		}
		else  if(other.CompareTag("UFO")){
			GetComponent<BoxCollider2D>().enabled=false;
			hit = true;
			Instantiate(papyun,transform.position,transform.rotation);
			other.SendMessage("taken_damage",damage*(50+gamest.Instance.spell_list[5].option3*5)*0.01f);
			Destroy(this.gameObject,0.1f);
		}
	}
	void FixedUpdate () {
		if(hit==false){
			transform.position+=attack_speed;
		}
	}
}

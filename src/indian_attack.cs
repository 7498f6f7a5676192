/*
 * Acts as a melee hit box that lives 0.2 s and then vanishes. Touching a monster or UFO sends
 * damage truncated to int, spawns papyun and destroys the box at once.
 */
using UnityEngine;

public class indian_attack : heros_attack_format {
	
	// Use this for initialization
	void Start () {
		Destroy(this.gameObject,0.2f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.CompareTag("monster")){
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun,transform.position,transform.rotation);
			Destroy(this.gameObject);
		}
		if(other.CompareTag("UFO")){
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun,transform.position,transform.rotation);
			Destroy(this.gameObject);
		}
	}
}

/*
 * The sheep enemy's blast. On Start it fixes its damage from the stage and schedules its parent's
 * removal after one second, and it sends that damage to every Player or heros collider entering
 * its trigger.
 */
using UnityEngine;

public class zombie_sheep_attack : MonoBehaviour {
	
	private int damege;
	
	//================================================
	void Start () {
		
		// Same stage tiers as the sheep's health; above 120 it scales with the stage, so stage 150
		// gives 1100*enamy_strong[120]*1.5, truncated to int.
		if(gamest.Instance.now_stage < 101){
			damege = (int)(750*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
		}
		else if(gamest.Instance.now_stage > 120){
			damege = (int)(1100 * gamest.Instance.enamy_strong[120]*gamest.Instance.now_stage*0.01f);
		}
		else{
			damege = (int)(1000*gamest.Instance.enamy_strong[gamest.Instance.now_stage]);
		}
		
			// Destroys the parent rather than itself, so this object must be spawned as a child.
			Destroy(gameObject.transform.parent.gameObject, 1f);
	}
		
	//================================================
	void Update () {
	
	}
	

	
	//================================================
	void FixedUpdate () {

	}	
	
	//===========================
	void OnTriggerEnter2D(Collider2D other){

		if(other.CompareTag("Player") == true){
			other.SendMessage("taken_damage", damege);
		}
		if(other.CompareTag("heros") == true){
			other.SendMessage("taken_damage", damege);
		}

	}
}

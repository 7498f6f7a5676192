/*
 * Hero projectile whose Renderer.enabled flag also marks it as in flight. init places it 0.5 units
 * above the hero and shows it. While visible it moves right at 3 units per second. On its first
 * monster hit it spawns papyun, deals 30 damage and hides itself.
 */
using UnityEngine;

public class hero_attack : MonoBehaviour {
	public GameObject hero;
	
	float movespeed = 3;
	public GameObject papyun;
	// Use this for initialization
	void Start () {
		// Starts hidden, so it neither moves nor hits anything until init is called.
		GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(GetComponent<Renderer>().enabled){
			
			transform.position += new Vector3(movespeed*Time.smoothDeltaTime,0f,0f);
			
		}
		
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		// The renderer check means a hidden projectile ignores any monster it overlaps.
		if(other.tag == "monster" && GetComponent<Renderer>().enabled){
			
			Instantiate (papyun, transform.position, transform.rotation);
			
			// Delivered by name, so the monster must have a taken_damage method that accepts an
			// int.
			other.SendMessage("taken_damage",30);
			GetComponent<Renderer>().enabled = false;
			
		}
	}
	
	public void init(){
		transform.position = hero.transform.position+new Vector3(0f,0.5f,0f);
		GetComponent<Renderer>().enabled = true;
	}
}

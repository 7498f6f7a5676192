/*
 * Projectile thrown by zombie_spearman2. It moves left 0.2 units per physics step and destroys
 * itself after 2 seconds. It can hit up to two Player or heros targets, and damage drops with each
 * hit.
 */
using UnityEngine;//zombie_spearman2의 공격

public class zombie_spearman2_attack : MonoBehaviour {
	
	Vector3 attack_speed;
	
	public float damage;
	
	/// <summary>
	/// Hits left; with two hits the first deals (2+1)/3 of damage and the second 2/3.
	/// </summary>
	int count = 2;
	
	// Use this for initialization
	void Start () {
		attack_speed = new Vector3(0.2f,0f,0f);
		
		Destroy(this.gameObject,2f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate(){
		transform.position-=attack_speed;
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		// With damage 900 the first hit deals 900 and the second 600. After that, the next trigger
		// of any tag destroys the projectile.
		if(count>0){
				
				if(other.tag=="Player")
				{ //타워에만 타격
					// The damage is truncated to an int and delivered by name to taken_damage.
					other.SendMessage("taken_damage", (int)(damage * ((count+1)/3f)));
					count--;
				}
				
				if(other.tag=="heros")
				{
					other.SendMessage("taken_damage", (int)(damage * ((count+1)/3f)));
					count--;
				}
		}else{
			Destroy(this.gameObject);
		}
		
		
		
	}
}

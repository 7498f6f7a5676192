/*
 * Swings an effect sprite around a target. It starts on the target and moves one unit above it,
 * with x sliding between about +0.6 and -0.6. It draws in front (order 300) while moving right and
 * behind (order 10) while moving left, and destroys itself after a lifetime tied to unit 7's skill
 * level.
 */
using UnityEngine;

public class viking_skill : MonoBehaviour {
	
	public GameObject target;
	
	
	private bool move_direction;
	private float count;
	
	private Vector3 temp_point;
	
	void Start () {
		temp_point = new Vector3(0f,1f,0f);
		
		
		transform.position = target.transform.position;
		// The lifetime is 5 seconds plus 0.5 per skill level: skill level 4 gives 5 + 2 = 7
		// seconds.
		Destroy(gameObject,5f+gamest.Instance.unit_list[7].skill_level*0.5f);
	}
	
	void Update () {
	}
	
	void FixedUpdate(){
		
		 
		// Removes the effect as soon as the target is gone, before any read of the target's
		// position.
		if(target == null) { Destroy(gameObject); return; }
		switch (move_direction) {
		    
		    case false:
			
			 GetComponent<SpriteRenderer>().sortingOrder = 300;
		   
			// count rises by 0.1 per physics step, and the direction flips on the step that takes
			// it past 0.5, at about 0.6.
			temp_point.x = count += 0.1f;

			transform.position 
			= (target.transform.position + temp_point);

			if (count > 0.5f) {
			    move_direction = !move_direction;
			}
			
			break;
		case true:
			 
			 GetComponent<SpriteRenderer>().sortingOrder = 10;
			 
			temp_point.x = count -= 0.1f;

			transform.position 
			= target.transform.position + temp_point;

			if (count < -0.5f) {
			    move_direction = !move_direction;
			   }
		    
			break;
		}
	}
}

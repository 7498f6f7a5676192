/*
 * Counts seconds in effect_life_time, adding the frame time on every Update; init resets the count
 * to zero.
 */
using UnityEngine;

public class touch_effect_life : MonoBehaviour {
	
	public float effect_life_time;
	
	void Start () {
	
	}
	public void init(){
		effect_life_time = 0f;
	}
	
	void Update () {
	
		effect_life_time+= Time.deltaTime;
		
	}
}

/*
 * Every 45 seconds, switches its sprite to the next of the first three entries in
 * back_ground_sprite, starting at index 1 on the first change. The coroutine loops until the
 * object is disabled or destroyed.
 */
using UnityEngine;
using System.Collections;

public class back_ground_sky2 : MonoBehaviour {
		
	float stay_back_ground = 45f;
	int back_gorund_page = 0;
	public Sprite[] back_ground_sprite;
	
	IEnumerator changebg() {
		while (true) {
			yield return new WaitForSeconds(stay_back_ground);
			back_gorund_page ++;
			GetComponent<SpriteRenderer>().sprite = back_ground_sprite[(back_gorund_page)%3];
		}
		
	}
	
	void Start () {
		StartCoroutine("changebg");
	}
	
	
	void Update () {
		
	}
}

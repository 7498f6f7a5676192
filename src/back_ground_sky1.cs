/*
 * Cross-fades two sky layers through three sprites. This layer stays opaque for 30 seconds, then
 * fades at 0.05 alpha per second, which takes about 20 seconds. When alpha drops below zero it
 * becomes opaque again, shows the next sprite, and the Stage_sky2 object behind it gets the sprite
 * after that.
 */
using UnityEngine;

public class back_ground_sky1 : MonoBehaviour {
	
	float time = 0;
	float stay_back_ground = 30;
	float back_ground_alpha = 1;
	int back_gorund_page = 1;
	bool alpha_flag;
	
	float alpha_time;
	public Sprite[] back_ground_sprite;
	GameObject sky2;
	// Use this for initialization
	void Start () {
		sky2 = GameObject.Find("Stage_sky2");
		// Sets the global time scale back to normal, which affects every object in the scene.
		Time.timeScale = 1f;
		// Overrides the field's initial value of 1, so the first switch moves to page 1.
		back_gorund_page = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		
		if(time > stay_back_ground)
		{
			// smoothDeltaTime keeps the fade per second rather than per frame.
			back_ground_alpha -= 0.05f*Time.smoothDeltaTime;
			
			GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1,1,1, back_ground_alpha);
		
		}
		
		if(back_ground_alpha < 0)
		{
			time = 0;
			back_ground_alpha = 1.0f;

			GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.color = new Color(1,1,1, back_ground_alpha);
			back_gorund_page ++;
			
			// Needs at least three sprites. On the first switch (page 1) this layer shows sprite 1
			// and sky2 shows sprite 2, so the back layer always holds the upcoming image.
			GetComponent<SpriteRenderer>().sprite = back_ground_sprite[(back_gorund_page)%3];
			sky2.GetComponent<SpriteRenderer>().sprite = back_ground_sprite[(back_gorund_page+1)%3];
		}
	}
}

/*
 * Damage number label that lives 0.3 seconds. Each frame it shrinks by 0.025 on x and y and moves
 * by a step that grows with the frame count. For the first 0.25 seconds it moves up and right,
 * then down and right. Alpha falls by 0.01 per frame, so the fade depends on frame rate.
 */
using UnityEngine;

public class hp_view_script : MonoBehaviour {
	
	public float life;
	
	public float alpha;
	
	float frames;
	
	Vector3 pos;
	
	// Use this for initialization
	void Start () {
		life = 0;
		alpha =1f;
		frames = 0;
		// This timed Destroy is only scheduled in Start; init does not schedule it again.
		Destroy(gameObject, 0.3f);
	}
	
	
	// Update is called once per frame
	void Update () {
		
		life += Time.deltaTime;
		frames ++;
		
		if(life < 0.25f){
			transform.localScale -= new Vector3(0.025f, 0.025f, 0f);
			pos = transform.position;
			// The step grows with frames: on frame 3 it moves up 0.09 and right 0.024.
			pos.y += 0.03f*frames;
			pos.x += 0.008f*frames;
			
			transform.position = pos;
		}
		else{
			transform.localScale -= new Vector3(0.025f, 0.025f, 0f);
			pos = transform.position;
			// After 0.25 seconds the same growing step moves it downward at a third of the upward
			// rate.
			pos.y -= 0.01f*frames;
			pos.x += 0.008f*frames;
			transform.position = pos;
		}
		
		GetComponent<UILabel>().color = new Color(1,1,1,alpha);
		
		alpha -= 0.01f;
	}
	
	public void init(){
		// z is set to 0 because the label only needs its x and y scale.
		transform.localScale = new Vector3(1,1,0);
		GetComponent<UILabel>().color = new Color(1,1,1,1);
		life = 0;
		alpha =1;
		frames = 0;
	}
	
	public void settext(string text_massage)
	{//gui를 다루는 텍스트를 관리해줌
		 // The [FF0000] prefix is a color tag that shows the number in red.
		 GetComponent<UILabel>().text = "[FF0000]"+text_massage;
	}
}

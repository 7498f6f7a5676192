/*
 * Floating damage text: each frame it takes the target's screen position mapped into the GUI
 * camera, shrinks by 0.05, and drifts right, rising for the first 0.25 seconds and falling after,
 * until it is destroyed at 0.3 seconds.
 */
using UnityEngine;

public class damage_view : MonoBehaviour
{
	public GameObject target;
	
	public float life;
	public float alpha;
	public string _text;
	private float frames;
	
	private Vector3 temp_pos;

    private Camera worldCam;
    private Camera guiCam;
    private Vector3 pos;
	
	public Vector3 font_size;
	
	Vector3 temp_size;
	Vector3 temp_point;
	
	void Start ()
	{ 
		// Offset of 2 up and -5 in z, added to every placement.
		temp_point = new Vector3(0,2f,-5f);
		transform.localScale = font_size;
		life = 0;
		alpha = 1f;
		frames=0;	
		transform.position = target.transform.position+temp_point;
		Destroy(gameObject,0.3f);
		GetComponent<UILabel>().text = _text;
	}
	
	void Update ()
	{
		
		if(target != null)
		{
		    worldCam =  NGUITools.FindCameraForLayer(target.layer);
            guiCam   =  NGUITools.FindCameraForLayer(gameObject.layer);
            pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
            pos.z = 0;
			life+= Time.deltaTime;
			frames += 1;
			if(life < 0.25f)
			{
				temp_size.x = 0.05f;
				temp_size.y = 0.05f;
				transform.localScale -= temp_size;
	
				// The step grows with the frame count, so the drift speeds up: after frames 1, 2
				// and 3 the x offset is 0.01, 0.03 and 0.06.
				temp_pos.x += 0.01f*frames;
				temp_pos.y += 0.016f*frames;
				transform.position = pos+temp_pos+temp_point;
			}
			else
			{
				temp_size.x = 0.05f;
				temp_size.y = 0.05f;
				transform.localScale -= temp_size;
	
				temp_pos.x += 0.01f*frames;
				temp_pos.y += -0.016f*frames;
				transform.position = pos+temp_pos+temp_point;
			}
		
			alpha-=0.01f;
		}	
	}
}

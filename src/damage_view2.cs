/*
 * Smaller floating marker: it follows the target's screen position in the GUI camera, shrinks by
 * 0.025 each frame and drifts left, rising for 0.25 seconds and then falling, until it is
 * destroyed at 0.3 seconds.
 */
using UnityEngine;

public class damage_view2 : MonoBehaviour
{
	public GameObject target;
	
	public float life;
	public float alpha;
	private float frames;
	
	private Vector3 temp_pos;

    private Camera worldCam;
    private Camera guiCam;
    private Vector3 pos;

	Vector3 temp_size;
	Vector3 temp_point;
	
	void Start ()
	{ 
		// Vertical offset is the target's BoxCollider2D height plus 0.5, so the target must have
		// that collider.
		temp_point.y = target.GetComponent<BoxCollider2D>().size.y+0.5f;
		life = 0;
		alpha = 1f;
		frames=0;	
		
		// This first placement uses the target's world position; from the first Update on, the GUI
		// mapping plus temp_point replaces it.
		transform.position = target.transform.position+new Vector3(0,1.3f,0);
		
		Destroy(gameObject,0.3f);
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
				temp_size.x = 0.025f;
				temp_size.y = 0.025f;
				transform.localScale -= temp_size;
	
				// The step scales with frames, so after frames 1, 2 and 3 the x offset is -0.005,
				// -0.015 and -0.03.
				temp_pos.x += -0.005f*frames;
				temp_pos.y += 0.008f*frames;
				transform.position = pos+temp_pos+temp_point;
			}
			else
			{
				temp_size.x = 0.025f;
				temp_size.y = 0.025f;
				transform.localScale -= temp_size;
	
				temp_pos.x += -0.005f*frames;
				temp_pos.y += -0.008f*frames;
				transform.position = pos+temp_pos+temp_point;
			}
		
			alpha-=0.01f;
		}	
	}
}

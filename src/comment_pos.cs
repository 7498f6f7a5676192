/*
 * Keeps a label over a world object by mapping the target's position through its camera's viewport
 * into the GUI camera, then adding correction_pos; it shows _message and lasts at most two
 * seconds.
 */
using UnityEngine;

public class comment_pos : MonoBehaviour
{
	public GameObject target;
	private Camera worldCam;
	private Camera guiCam;
	
	private Vector3 pos;
	public Vector3 correction_pos;
	public UILabel temp_UILabel;
	
	public string _message;
	
	
	void Start ()
	{
		Destroy(gameObject,2f);
		temp_UILabel.text = _message;
	}
	
	void Update ()
	{
		if(target != null)
		{
	        worldCam =  NGUITools.FindCameraForLayer(target.layer);
            guiCam   =  NGUITools.FindCameraForLayer(gameObject.layer);
	        pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
	        transform.position = (pos+correction_pos);
		}
		else if(target == null)
		{
			Destroy(gameObject);	
		}
			
	}
}

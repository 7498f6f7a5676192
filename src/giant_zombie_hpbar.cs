/*
 * Keeps a UI progress bar floating above a target object. Start enlarges the bar tenfold and
 * caches the height of the target's BoxCollider2D. Every frame it maps the target's world position
 * through that layer's camera into the GUI camera's space and adds an offset. When the target is
 * gone, the bar destroys itself.
 */
using UnityEngine;

public class giant_zombie_hpbar : MonoBehaviour {

	public GameObject target;
	public UIProgressBar temp_UIProgressBar;
	private Camera worldCam;
	private Camera guiCam;
	private Vector3 pos;
	private Vector3 offset;
	private float target_height;
	// Use this for initialization
	void Start () {
		temp_UIProgressBar = GetComponent<UIProgressBar>();
		transform.localScale *= 10;
		// target must already be assigned and carry a BoxCollider2D, as the zombie scripts do
		// right after Instantiate.
		target_height = target.GetComponent<BoxCollider2D>().size.y;
	}
	
	// Update is called once per frame
	void Update () {
		if(target!=null)
		{
			worldCam = NGUITools.FindCameraForLayer(target.layer);
			guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);
			// The world position goes to a viewport position under the target's camera, then back
			// to a world position under the GUI camera, so the bar lines up across the two
			// cameras.
			pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
			offset.x = -3;
			offset.y = target_height+5;
			this.transform.position = (pos + offset);
		}
		else if(target == null)
			Destroy(this.gameObject);
	}
}

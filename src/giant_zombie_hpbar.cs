using UnityEngine;

public class giant_zombie_hpbar : MonoBehaviour {

	public GameObject target;
	public UIProgressBar temp_UIProgressBar;
	private Camera worldCam;
	private Camera guiCam;
	private Vector3 pos;
	private Vector3 temp_ponit;
	private float tempy;
	// Use this for initialization
	void Start () {
		temp_UIProgressBar = GetComponent<UIProgressBar>();
		transform.localScale *= 10;
		tempy = target.GetComponent<BoxCollider2D>().size.y;
	}
	
	// Update is called once per frame
	void Update () {
		if(target!=null)
		{
			worldCam = NGUITools.FindCameraForLayer(target.layer);
			guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);
			pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
			temp_ponit.x = -3;
			temp_ponit.y = tempy+5;
			this.transform.position = (pos + temp_ponit);
		}
		else if(target == null)
			Destroy(this.gameObject);
	}
}

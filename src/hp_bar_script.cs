using UnityEngine;

public class hp_bar_script : MonoBehaviour {

	public GameObject target;
	public UIProgressBar temp_UIProgressBar;
	private Camera worldCam;
	private Camera guiCam;
	private Vector3 pos;

	// The owner writes temp_UIProgressBar.value in the same frame it makes the bar, so it is set here.
	void Awake () {
		temp_UIProgressBar = GetComponent<UIProgressBar>();
	}

	void Update () {
		if(target!=null)
		{
			worldCam = NGUITools.FindCameraForLayer(target.layer);
			guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);
			pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
			this.transform.position = pos+new Vector3(-0.5f,1f,0);
		}
		else if(target == null)
			Destroy(this.gameObject);
	}
}

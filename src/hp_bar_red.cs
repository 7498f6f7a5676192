/*
 * Red NGUI health bar of the hero, the summoned units and the stone wall. It floats over target by
 * mapping the target's world position through viewport space into the GUI camera, and destroys
 * itself once the target is gone. The owner writes temp_UIProgressBar.value (or the UISlider's).
 */
using UnityEngine;

public class hp_bar_red : MonoBehaviour {

	public GameObject target;
	public UIProgressBar temp_UIProgressBar;

	Camera worldCam;
	Camera guiCam;
	Vector3 pos;

	void Awake () {
		// The owner writes the value from its first Update, so the bar is found when it is made.
		temp_UIProgressBar = GetComponent<UIProgressBar>();
	}

	void Update () {
		if(target != null){
			worldCam = NGUITools.FindCameraForLayer(target.layer);
			guiCam = NGUITools.FindCameraForLayer(gameObject.layer);
			pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
			transform.position = pos + new Vector3(-0.5f,1.2f,0);
		}
		else if(target == null){
			Destroy(gameObject);
		}
	}
}

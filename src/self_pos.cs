/*
 * Keeps the object at the world point under the screen centre, as seen by the NGUI camera for its
 * layer; the camera is looked up again every frame.
 */
using UnityEngine;

public class self_pos : MonoBehaviour {
	
	Camera guiCam;
	Vector3 pos;
	
	//===============================
	void Start () {
	
	}
	
	//===============================
	void Update () {
		guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);
		pos = guiCam.ScreenToWorldPoint(new Vector3(Screen.width/2,Screen.height/2,0));
		transform.position = pos;
	}
}

/*
 * Keeps a label showing gamest's star_point, re-reading it every 0.3 seconds while the object is
 * enabled.
 */
using UnityEngine;
using System.Collections;

public class star_label : MonoBehaviour {
	private UILabel label;

	void Awake () {
		label = GetComponent<UILabel>();
	}
	
	void OnEnable(){
		// Stopping first means that enabling again cannot leave two refresh loops running at once.
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}
	void Update () {
	}
	IEnumerator refresh () {
		while(true){
		label.text = gamest.Instance.star_point.ToString();
		yield return new WaitForSeconds (0.3f);	
		}
	}
}

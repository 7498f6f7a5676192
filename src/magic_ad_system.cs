/*
 * Keeps the UILabel on the same GameObject showing the stored free_magic_get count followed by
 * "/19" while the object is enabled.
 */
using UnityEngine;
using System.Collections;

public class magic_ad_system : MonoBehaviour {

	UILabel label;
	

	void Awake () {
		label = GetComponent<UILabel>();
	}

	void OnEnable() {
		
		StartCoroutine("refresh");
	}

	void OnDisable() {
		
		StopCoroutine("refresh");
	}

	void Update () {
	
	}


	/// <summary>
	/// Loops forever, rebuilding the text every 0.3 seconds through a fresh shared gamest
	/// StringBuilder; a stored count of 7 shows "7/19".
	/// </summary>
	IEnumerator refresh() {
			while(true) {
			label.text = string.Empty;
			gamest.Instance.strb = new System.Text.StringBuilder();
			gamest.Instance.strb.Append(PlayerPrefs.GetInt("free_magic_get"));
			gamest.Instance.strb.Append("/19");
			label.text = gamest.Instance.strb.ToString();
			yield return new WaitForSeconds(0.3f);
			}
	 }
}

/*
 * Fills the UILabel on this object once, at Start, with text entry number through
 * gamest.autotextsetup.
 */
using UnityEngine;

public class push_text_format : MonoBehaviour {
	
	UILabel label;
	public int number;
	
	//===============================
	void Start () {
		label = GetComponent<UILabel>();
		gamest.Instance.autotextsetup(label,number);
	}
	
	//===============================
	void Update () {
	
	}
}

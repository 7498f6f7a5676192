/*
 * Fills the UILabel on this object once, at Start, with text entry number through
 * gamest.autotextsetup.
 */
using UnityEngine;

public class push_text_format : MonoBehaviour {
	
	UILabel temp_UIlabel;
	public int number;
	
	//===============================
	void Start () {
		temp_UIlabel = GetComponent<UILabel>();
		gamest.Instance.autotextsetup(temp_UIlabel,number);
	}
	
	//===============================
	void Update () {
	
	}
}

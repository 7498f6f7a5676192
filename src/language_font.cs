/*
 * Assigns one TrueType font to every UILabel under UI Root, inactive ones included, on Awake.
 */
using UnityEngine;


public class language_font : MonoBehaviour {

	public Font ngui_namum;
	// Use this for initialization
	void Awake () {
		
		UILabel[] labels = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
		foreach(UILabel label in labels)
		{
			label.trueTypeFont = ngui_namum;
		}
	}

}

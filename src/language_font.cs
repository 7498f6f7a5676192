using UnityEngine;


public class language_font : MonoBehaviour {

	public Font ngui_namum;
	// Use this for initialization
	void Awake () {
		
		UILabel[] temp_label = GameObject.Find("UI Root").GetComponentsInChildren<UILabel>(true);
		foreach(UILabel temp_word in temp_label)
		{
			temp_word.trueTypeFont = ngui_namum;
		}
	}

}

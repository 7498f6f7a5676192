using UnityEngine;

public class menu_ui_text_setup : MonoBehaviour {
	public UILabel[] menu_ui_text;

	// Use this for initialization
	void Start () {

		for(int i=0;i<menu_ui_text.Length;i++)
		{
			menu_ui_text[i].text = gamest.Instance.lan_list_text_word(10003+i);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

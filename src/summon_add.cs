/*
 * Controls a popup that, while shown, sets its label text, hides the magic object and switches the
 * shared arrow state on. It reverses this when hidden.
 */
using UnityEngine;

public class summon_add : MonoBehaviour
{
	public static int number = 99;

	// Use this for initialization
	void Start ()
	{
	
	}

	public GameObject[] summon_unit_list_model;
    

	public  GameObject magic;
	public  GameObject arrow;

	public  UILabel temptext;

	void OnEnable() {
		temptext.text = gamest.Instance.lan_list_text_word(10192);
		magic.SetActive (false);
		set_arrow.arrow_key = true;
		arrow.GetComponent<set_arrow>().arrow_on();
	}

	void OnDisable() {
		magic.SetActive (true);
		set_arrow.arrow_key = false;
		arrow.GetComponent<set_arrow>().arrow_on();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void  popup_close()
	{
		// add_popup.key is reset before hiding, and hiding triggers OnDisable to restore magic and
		// the arrow.
		add_popup.key = 99;
		gameObject.SetActive (false);
	}
}

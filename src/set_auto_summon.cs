/*
 * Mirrors an auto-summon UIToggle into the "auto_mode" preference and the pteffect object. Start
 * restores a saved on or off. Once a second, status_save shows pteffect and stores on while the
 * toggle is set, and otherwise hides pteffect and stores off.
 */
using System.Collections;
using UnityEngine;

public class set_auto_summon : MonoBehaviour {
    private UIToggle toggle;
    public GameObject pteffect;

	void Start () {
        pteffect.SetActive(false);
        toggle = GetComponent<UIToggle>();
	    // On a first run only "off" is stored; the toggle keeps its own value, and status_save
	    // overwrites the preference with that value a second later.
	    if(!PlayerPrefs.HasKey("auto_mode"))
	    {
            PlayerPrefs.SetString("auto_mode", "off");
	    }
	    else
	    {
            switch (PlayerPrefs.GetString("auto_mode"))
		    {

                case "on":
				pteffect.SetActive(true);
                toggle.value = true;
				break;
			case "off" :
				pteffect.SetActive(false);
                toggle.value = false;
				break;

		    }
	    }
        StartCoroutine("status_save");
	}

	void Update () {
	}

    IEnumerator status_save()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            bool currtent_status = toggle.value;
            if (currtent_status == false)
            {
                pteffect.SetActive(false);
                PlayerPrefs.SetString("auto_mode", "off");
            }
            else if (currtent_status)
            {
                pteffect.SetActive(true);
                PlayerPrefs.SetString("auto_mode", "on");
            }
        }
    }
}

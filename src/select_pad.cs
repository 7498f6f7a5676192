/*
 * Switches between two control pads with a UIToggle and keeps the choice in the "pad" preference.
 * A true toggle shows pads[1] and stores pad-key; false shows pads[0] and stores pad-d. Start
 * restores the saved choice, changepad applies a toggle change at once, and status_save writes the
 * choice back once a second.
 */
using System.Collections;
using UnityEngine;

public class select_pad : MonoBehaviour {
    private UIToggle toggle;
    public GameObject[] pads;
    void Start () {
        toggle = GetComponent<UIToggle>();
        // A first run defaults to the key pad. An unknown stored string leaves both pads and the
        // toggle untouched.
        if (!PlayerPrefs.HasKey("pad"))
        {
            PlayerPrefs.SetString("pad", "pad-key");
            pads[0].SetActive(false);
            pads[1].SetActive(true);
            toggle.value = true;
        }
        else
        {
		switch(PlayerPrefs.GetString("pad"))
		{

		case "pad-d":
			pads[0].SetActive(true);
			pads[1].SetActive(false);
			toggle.value = false;
			break;
		case "pad-key" :
			pads[0].SetActive(false);
			pads[1].SetActive(true);
			toggle.value = true;
			break;

		}
        }

	    StartCoroutine("status_save");
	}

	void Update () {
	}
	public void changepad()
	{
		bool currtent_status = toggle.value;
		if (currtent_status == false) {
			pads[0].SetActive(true);
			pads[1].SetActive(false);
		} 
        else if (currtent_status) {
			pads[0].SetActive(false);
			pads[1].SetActive(true);
		}
	}


	IEnumerator status_save()
	{
		while(true)
		{
			yield return new WaitForSeconds(1f);
			bool currtent_status = toggle.value;
			if (currtent_status == false)
			{
				PlayerPrefs.SetString("pad", "pad-d");
			}
			else if(currtent_status)
			{
				PlayerPrefs.SetString("pad", "pad-key");
			}
		}
	}
}

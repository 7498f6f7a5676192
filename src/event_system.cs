/*
 * Shows the event list object 0.2 seconds after the scene starts, but only in three cases: the
 * castle scene early in the game with the tutorial unfinished, the mine battle scene early in the
 * game, or the castle scene at stage 120 before the last tutorial.
 */
using UnityEngine;
using System.Collections;

public class event_system : MonoBehaviour {

    public GameObject envent_list;

    IEnumerator Start()
    {

        // The short delay gives gamest.Instance time to be ready before max_stage is read.
        yield return new WaitForSeconds(0.2f);

        if (Application.loadedLevelName == "castle" && gamest.Instance.max_stage <= 5 && PlayerPrefs.GetString("tutorial") != "end")
        {

            envent_list.SetActive(true);
        }

        else if (Application.loadedLevelName == "minebattle" && gamest.Instance.max_stage <= 5)
        {

            envent_list.SetActive(true);
        }
        else if (Application.loadedLevelName == "castle" && gamest.Instance.max_stage == 120 && PlayerPrefs.GetString("tutorial") != "last")
        {
            envent_list.SetActive(true);
        }
    }
	
	void OnEnable () {
       
	}
	
	 void Update () {

     }
}

/*
 * Hides the title object whenever an active object named language_box is found, and shows it
 * otherwise.
 */
using UnityEngine;

public class title_summon_system : MonoBehaviour
{
	public GameObject title;
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(GameObject.Find("language_box")!=null && GameObject.Find("language_box").activeSelf){
			title.SetActive(false);
		}else{
			title.SetActive(true);
		}
	}
}

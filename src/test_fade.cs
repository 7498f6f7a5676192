/*
 * Fades the renderer's material in and out through its _Cutoff value each time the object is
 * enabled: cutoff falls from 1 at five units a second, holds one second, rises back to 1, then the
 * object deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class test_fade : MonoBehaviour
{
	bool fading_out;
	float cutoff = 1;
	bool fading_in = true;

	void Start ()
	{
		gameObject.SetActive(false);
	}
    void OnEnable()
    {
		fading_in = true;
	}
	void Update ()
	{
		if(fading_in){
			if(cutoff <= 0){
				fading_in = false;
				StartCoroutine("sleep");
			}
			cutoff -= Time.smoothDeltaTime * 5;
			GetComponent<Renderer>().material.SetFloat("_Cutoff", cutoff);
		}else if(fading_out){
			if(cutoff >= 1){
				cutoff = 1;
				fading_out = false;
				gameObject.SetActive(false);
			}
			cutoff += Time.smoothDeltaTime * 5;
			GetComponent<Renderer>().material.SetFloat("_Cutoff", cutoff);		
		}
	}
	IEnumerator sleep()
	{
		yield return new WaitForSeconds(1);
		fading_out = true;
	}
}

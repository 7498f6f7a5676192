using UnityEngine;
using System.Collections;

public class test_fade : MonoBehaviour
{
	bool option;
	float timetime = 1;
	bool key = true;

	void Start ()
	{
		gameObject.SetActive(false);
	}
    void OnEnable()
    {
		key = true;
	}
	void Update ()
	{
		if(key){
			if(timetime <= 0){
				key = false;
				StartCoroutine("sleep");
			}
			timetime -= Time.smoothDeltaTime * 5;
			GetComponent<Renderer>().material.SetFloat("_Cutoff", timetime);
		}else if(option){
			if(timetime >= 1){
				timetime = 1;
				option = false;
				gameObject.SetActive(false);
			}
			timetime += Time.smoothDeltaTime * 5;
			GetComponent<Renderer>().material.SetFloat("_Cutoff", timetime);		
		}
	}
	IEnumerator sleep()
	{
		yield return new WaitForSeconds(1);
		option = true;
	}
}

using UnityEngine;
using System.Collections;

public class magic_ea : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	void OnEnable(){
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator refresh(){
		while(true){
			
			if(gamest.Instance.manapotion>=0){
				GetComponent<UILabel>().text = gamest.Instance.manapotion.ToString();
			}
			yield return new WaitForSeconds(0.3f);
		}
	}
}

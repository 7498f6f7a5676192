using UnityEngine;
using System.Collections;

public class tips : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator  Start () {
		UILabel label =GetComponent<UILabel>();
		while(true){
		gamest.Instance.autotextsetup(label,Random.Range (10012,10069)) ;
		
			
		yield return new WaitForSeconds (4f);	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

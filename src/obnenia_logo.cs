using UnityEngine;
using System.Collections;

public class obnenia_logo : MonoBehaviour {

	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds (2f);
		Application.LoadLevel("title");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

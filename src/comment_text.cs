/*
 * Label for a chat comment: change sets its text and fits its BoxCollider to the child sprite, and
 * exit destroys the parent object.
 */
using UnityEngine;

public class comment_text : MonoBehaviour {
	

	//====================================
	void Start () {

	}
	
	//====================================
	void Update () {
	
	}
	
	//====================================
	public void exit () {
		Destroy(transform.parent.gameObject);
	}
	
	//====================================
	public void change(string message){
		// The prefix is an NGUI colour tag. The collider's centre sits half the label's width to
		// the right and half its height below the origin.
		GetComponent<UILabel>().text = "[FF00FF]"+message;
		GetComponent<BoxCollider>().size = new Vector2(GetComponentInChildren<UISprite>().width,GetComponentInChildren<UISprite>().height);
		GetComponent<BoxCollider>().center = new Vector2(GetComponent<UILabel>().width/2,-GetComponent<UILabel>().height/2);
	}	

}

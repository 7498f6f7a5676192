/*
 * Button handler that loads text entry number into the assigned label through
 * gamest.autotextsetup, then scrolls the label's parent UIScrollView back to its start.
 */
using UnityEngine;

public class push_text : MonoBehaviour {
	
	public int number;
	public UILabel temp_UIlabel;
	
	//===============================
	void Start () {
	
	}
	
	//===============================
	void Update () {
	
	}
	
	//===============================
	public void push_text_word(){
		gamest.Instance.autotextsetup(temp_UIlabel,number);
		temp_UIlabel.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0,0,false);
	}	
}

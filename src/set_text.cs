/*
 * On each enable, sets its UILabel to text id 10009 plus number, so number 3 gives 10012. refresh
 * repeats the same lookup every half second while it runs.
 */
using System.Collections;
using UnityEngine;

public class set_text:MonoBehaviour {
	public int number;
	private UILabel self_label;

	void Awake () {
		self_label = GetComponent<UILabel>();
	}
	void  OnEnable(){
		gamest.Instance.autotextsetup(self_label,10009+number);
	}
	void Update () {
	}
	IEnumerator refresh()
	{
		while(true)
		{
			gamest.Instance.autotextsetup(self_label,10009+number);
			yield return new WaitForSeconds(0.5f);
		}
	}

}

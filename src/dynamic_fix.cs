/*
 * On enable it builds one string of digits, a few symbols and every language entry's text, then
 * assigns it to the label every second; call_refrash assigns it right away.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class dynamic_fix : MonoBehaviour
{
	UILabel label;
	string all_words;
	
	void OnEnable ()
	{
		label = GetComponent<UILabel>();
		gamest.Instance.strb = new System.Text.StringBuilder();
		gamest.Instance.strb.Append("1234567890/+-*");
		for(int a=0; a<gamest.Instance.lanlist.Count; a++)
		{
			gamest.Instance.strb.Append(gamest.Instance.lanlist[a].text_word); 
		}
	
		all_words = gamest.Instance.strb.ToString().Trim();
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}
	
	IEnumerator refresh()
	{
		while(true)
		{
			label.text = all_words;
			yield return new WaitForSeconds(1);
		}
	}
	
	public void call_refrash()
	{
		// Clearing first makes the next assignment a real change even when the text is the same.
		label.text = string.Empty;
		label.text = all_words;
	}
	
}

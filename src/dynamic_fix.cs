using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class dynamic_fix : MonoBehaviour
{
	UILabel temp_label;
	string temp_str;
	
	void OnEnable ()
	{
		temp_label = GetComponent<UILabel>();
		gamest.Instance.strb = new System.Text.StringBuilder();
		gamest.Instance.strb.Append("1234567890/+-*");
		for(int a=0; a<gamest.Instance.lanlist.Count; a++)
		{
			gamest.Instance.strb.Append(gamest.Instance.lanlist[a].text_word); 
		}
	
		temp_str = gamest.Instance.strb.ToString().Trim();
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}
	
	IEnumerator refresh()
	{
		while(true)
		{
			temp_label.text = temp_str;
			yield return new WaitForSeconds(1);
		}
	}
	
	public void call_refrash()
	{
		temp_label.text = string.Empty;
		temp_label.text = temp_str;
	}
	
}

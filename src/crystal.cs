/*
 * While enabled, refreshes the label with the crystal count every 0.3 seconds, clamping the stored
 * count to 0 through 999999999 first, and shows ex only when the buy_2x_crystal setting is 1.
 */
using UnityEngine;
using System.Collections;

public class crystal : MonoBehaviour
{
	public GameObject ex;
	UILabel UILabel_text;
	void Awake ()
	{
		UILabel_text = GetComponent<UILabel>();
	}
	
	void OnEnable ()
	{
		// Stopping first keeps a single refresh loop when the object is enabled again.
		StopCoroutine("refresh");
		StartCoroutine("refresh");
		// Any value other than 0 or 1 leaves ex as it was.
		switch(PlayerPrefs.GetInt("buy_2x_crystal"))
		{
			case 0:
				ex.SetActive(false);
			break;
			case 1:
				ex.SetActive(true);
		 	break;
		}
	}
	
	void Update ()
	{
		
	}
	
	IEnumerator refresh()
	{
		while(true)
		{
			UILabel_text.text = string.Empty;
			gamest.Instance.crystal = Mathf.Min(999999999,gamest.Instance.crystal);
			gamest.Instance.crystal = Mathf.Max(0,gamest.Instance.crystal);
			gamest.Instance.strb = new System.Text.StringBuilder();
			gamest.Instance.strb.Append(gamest.Instance.crystal);
			UILabel_text.text = gamest.Instance.strb.ToString();
			yield return new WaitForSeconds(0.3f);
		
		}
	}
	
	
}

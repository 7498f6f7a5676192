/*
 * Shows the mana potion count as "n/10" every 0.3 s while enabled. It also handles the free magic
 * ad button, showing toast messages for no internet or an unavailable ad.
 */
using UnityEngine;
using System.Collections;

public class magic_scroll_system : MonoBehaviour {
	
	bool key;
	public UILabel scroll_ea;

	void OnEnable ()
	{
		CUnityAdsManager.InitUnityAds();
		StartCoroutine("refresh");	
	}
	
	void OnDisable ()
	{
		StopCoroutine("refresh");	
	}


	void Update () {
	}

	public void ad_on(){
		CUnityAdsManager.InitUnityAds();
		if(PlayerPrefs.GetInt("free_magic_get")>0)
		{
			// With no connection it shows message 10341 and does not try the ad.
			if(!gamest.Instance.internet())
			{
				UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10341), 5);
				return;
			}
			// The ad is tried only when free_magic_get is above 0. A failed show or no free uses
			// left both give message 10342.
			if(!CUnityAdsManager.ShowUnityAds(1))
			{
				UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10342), 5);
			}
		}
		else
		{
			UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10342), 5);
		}
	}

	IEnumerator refresh()
	{
		while(true)
		{
			scroll_ea.text=string.Empty;
			gamest.Instance.strb=new System.Text.StringBuilder();
			gamest.Instance.strb.Append(gamest.Instance.manapotion);
			gamest.Instance.strb.Append("/10");
			scroll_ea.text = gamest.Instance.strb.ToString();
			// The cap of 99 is applied after the text is built, so a value above 99 shows once
			// before it is clamped.
			gamest.Instance.manapotion = Mathf.Min(gamest.Instance.manapotion,99);
			yield return new WaitForSeconds(0.3f);
		}
	}
}

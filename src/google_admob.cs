using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GoogleMobileAds.Api;

public class google_admob : MonoBehaviour {

	InterstitialAd interstitial;

	string ad_place = string.Empty;
	
	void Awake()
	{ 
		interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	void OnEnable () {
	}

	public void adon(string str_option)	
	{
		ad_place = str_option;
		#if UNITY_EDITOR

		#else

			if (interstitial.IsLoaded()) 
			{
				interstitial.Show();
			} 
			else 
			{
				UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10379), 5);
			}

		#endif
	}

	// Update is called once per frame
	void Update () {
	}

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
	
		switch(ad_place)
		{
		case "victory" :
		case "lose" :
			break;

		case "autoattack" :
			break;

		case "castle" :
			TapjoyUnity.Tapjoy.AwardCurrency(gamest.Instance.admob[0]);
			StartCoroutine(waittoast(gamest.Instance.admob[0]));
			TapjoyUnity.Tapjoy.GetCurrencyBalance();
			break;

		default :
			break;
		}
		
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		switch(ad_place)
		{
		case "victory" :
		case "lose" :
		case "reward":
			GameObject.Find(ad_place).SendMessage("reward");
			break;
			
		case "autoattack" :
			break;
			
		case "castle" :
			TapjoyUnity.Tapjoy.AwardCurrency(gamest.Instance.admob[1]);
			StartCoroutine(waittoast(gamest.Instance.admob[1]));
			TapjoyUnity.Tapjoy.GetCurrencyBalance();
			break;
			
		default :
			break;
		}
		ad_place = string.Empty;
	}

	IEnumerator waittoast(int amount)
	{
		yield return new WaitForSeconds(2);
		UnityAndroidExtras.instance.makeToast("+ "+amount+" ☆", 5);
	}
}

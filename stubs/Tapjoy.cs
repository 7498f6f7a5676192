// Stand-in for the Tapjoy SDK (namespace TapjoyUnity): a currency account kept for this install in its data
// folder (tapjoy_balance.txt, beside the PlayerPrefs file), where award, spend (refused when short) and balance
// are each answered through their event; placements that are ready as soon as requested and show and dismiss;
// an offerwall and videos that are completed at once and credit the account as the service would.
using System;
using System.IO;
using UnityEngine;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		const string currencyName = "star";
		// What an offer completed on the offerwall and a watched video credit to the account.
		public const int offerReward = 10, videoReward = 10;
		static string install;
		static int balance;

		public static event Action OnOffersResponse;
		public static event Action<string> OnOffersResponseFailure;
		public static event Action<string, int> OnAwardCurrencyResponse;
		public static event Action<string> OnAwardCurrencyResponseFailure;
		public static event Action<string, int> OnSpendCurrencyResponse;
		public static event Action<string> OnSpendCurrencyResponseFailure;
		public static event Action<string, int> OnGetCurrencyBalanceResponse;
		public static event Action<string> OnGetCurrencyBalanceResponseFailure;
		public static event Action<string, int> OnEarnedCurrency;
		public static event Action OnVideoStart;
		public static event Action<string> OnVideoError;
		public static event Action OnVideoComplete;

		// The account of this install: read from its data folder when the install changes (a new one starts at 0).
		static void Account()
		{
			if (install == EngineHost.DataFolder) return;
			install = EngineHost.DataFolder;
			balance = 0;
			if (install != null && File.Exists(AccountFile())) balance = int.Parse(File.ReadAllText(AccountFile()));
		}

		static string AccountFile() { return Path.Combine(install, "tapjoy_balance.txt"); }

		// Written after every change of the balance.
		static void Keep()
		{
			if (install == null) return;
			File.WriteAllText(AccountFile(), balance.ToString());
		}

		public static void AwardCurrency(int amount)
		{
			Account();
			if (amount < 0)
			{
				if (OnAwardCurrencyResponseFailure != null) OnAwardCurrencyResponseFailure("amount must be positive");
				return;
			}
			balance += amount;
			Keep();
			if (OnAwardCurrencyResponse != null) OnAwardCurrencyResponse(currencyName, balance);
		}

		public static void SpendCurrency(int amount)
		{
			Account();
			if (amount < 0 || amount > balance)
			{
				if (OnSpendCurrencyResponseFailure != null) OnSpendCurrencyResponseFailure("balance too low");
				return;
			}
			balance -= amount;
			Keep();
			if (OnSpendCurrencyResponse != null) OnSpendCurrencyResponse(currencyName, balance);
		}

		public static void GetCurrencyBalance()
		{
			Account();
			if (OnGetCurrencyBalanceResponse != null) OnGetCurrencyBalanceResponse(currencyName, balance);
		}

		public static void ShowOffers()
		{
			Account();
			EngineHost.Print("offerwall shown");
			if (OnOffersResponse != null) OnOffersResponse();
			balance += offerReward;
			Keep();
			if (OnEarnedCurrency != null) OnEarnedCurrency(currencyName, offerReward);
		}

		// Purchase tracking is analytics only.
		public static void TrackPurchaseInGooglePlayStore(string skuDetails, string purchaseData, string dataSignature, string campaignId) { }

		internal static void PlayVideo()
		{
			Account();
			if (OnVideoStart != null) OnVideoStart();
			balance += videoReward;
			Keep();
			if (OnVideoComplete != null) OnVideoComplete();
		}
	}

	public class TJPlacement
	{
		readonly string name;
		bool ready;

		public static event Action<TJPlacement> OnRequestSuccess;
		public static event Action<TJPlacement, string> OnRequestFailure;
		public static event Action<TJPlacement> OnContentReady;
		public static event Action<TJPlacement> OnContentShow;
		public static event Action<TJPlacement> OnContentDismiss;
		public static event Action<TJPlacement, TJActionRequest, string> OnPurchaseRequest;
		public static event Action<TJPlacement, TJActionRequest, string, int> OnRewardRequest;

		TJPlacement(string name) { this.name = name; }

		public static TJPlacement CreatePlacement(string eventName) { return new TJPlacement(eventName); }

		public string GetName() { return name; }

		public void RequestContent()
		{
			ready = true;
			if (OnRequestSuccess != null) OnRequestSuccess(this);
			if (OnContentReady != null) OnContentReady(this);
		}

		public bool IsContentAvailable() { return ready; }
		public bool IsContentReady() { return ready; }

		// The placement's video plays to its end at once, then the content is dismissed.
		public void ShowContent()
		{
			if (!ready) return;
			ready = false;
			EngineHost.Print("video shown: " + name);
			if (OnContentShow != null) OnContentShow(this);
			Tapjoy.PlayVideo();
			if (OnContentDismiss != null) OnContentDismiss(this);
		}
	}

	public class TJActionRequest
	{
		public void Completed() { }
	}
}

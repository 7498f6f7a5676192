/*
 * Wraps one Tapjoy placement named "infinity_ad" for rewarded video ads. It creates and preloads
 * the placement, listens to Tapjoy's static events only while enabled, and grants star points when
 * a video completes. playadadad is the entry point for showing an ad. After an ad is dismissed,
 * the placement requests fresh content so a later call can show again. Currency responses keep
 * gamest.Instance.star_point in step with the balance Tapjoy reports.
 */
using UnityEngine;
using TapjoyUnity;

public class tapad_battle : MonoBehaviour {
	/// <summary>
	/// Shared by every handler and by playadadad. If it is null when playadadad or the dismiss
	/// handler runs, they fail.
	/// </summary>
	public TJPlacement directPlayPlacement;
	public bool shouldPreload = false;
	/// <summary>
	/// Set true on a successful request and false on dismissal; nothing in this class reads it.
	/// </summary>
	public bool contentIsReadyForPlacement = false;

	// Use this for initialization
	void Start () {
		// Unity calls OnEnable before Start, so the placement is normally created there already.
		// This branch runs only if that attempt left it null.
		if (directPlayPlacement == null)
		{
			directPlayPlacement = TJPlacement.CreatePlacement("infinity_ad");
			if (directPlayPlacement != null)
			{
				directPlayPlacement.RequestContent();
			}
		}
	}

	void OnEnable ()
	{
		// The Tapjoy and TJPlacement events are static, so each += here is matched by a -= in
		// OnDisable. Otherwise a disabled or destroyed component would keep receiving callbacks,
		// and enabling it again would subscribe twice.
		Tapjoy.OnOffersResponse += HandleShowOffers;
		Tapjoy.OnOffersResponseFailure += HandleShowOffersFailure;
		
		// Register for pack Tapjoy Placement delegates
		TJPlacement.OnRequestSuccess +=	HandlePlacementRequestSuccess;
		TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
		TJPlacement.OnContentReady += HandlePlacementContentReady;
		TJPlacement.OnContentShow += HandlePlacementContentShow;
		TJPlacement.OnContentDismiss +=	HandlePlacementContentDismiss;

		
		// Register for TJActionRequest delegates
		TJPlacement.OnPurchaseRequest += HandleOnPurchaseRequest;
		TJPlacement.OnRewardRequest += HandleOnRewardRequest;
		
		// Register for virtual currency response delegates
		Tapjoy.OnAwardCurrencyResponse += HandleAwardCurrencyResponse;
		Tapjoy.OnAwardCurrencyResponseFailure += HandleAwardCurrencyResponseFailure;
		Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
		Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;
		Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
		Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;
		Tapjoy.OnEarnedCurrency += HandleEarnedCurrency;
		
		// Register for video ad delegates
		Tapjoy.OnVideoStart += HandleVideoStart;
		Tapjoy.OnVideoError += HandleVideoError;
		Tapjoy.OnVideoComplete += HandleVideoComplete;
		// Same lazy creation as Start; whichever runs first with a null field creates the
		// placement and starts preloading.
		if (directPlayPlacement == null) {
			directPlayPlacement = TJPlacement.CreatePlacement("infinity_ad");
			if (directPlayPlacement != null) {
				directPlayPlacement.RequestContent ();
		
			}
		}

	}
	void OnDisable ()
	{
		Tapjoy.OnOffersResponse -= HandleShowOffers;
		Tapjoy.OnOffersResponseFailure -= HandleShowOffersFailure;		
		
		// Unregister for TJPlacment delegates
		TJPlacement.OnRequestSuccess -=	HandlePlacementRequestSuccess;
		TJPlacement.OnRequestFailure -= HandlePlacementRequestFailure;
		TJPlacement.OnContentReady -= HandlePlacementContentReady;
		TJPlacement.OnContentShow -= HandlePlacementContentShow;
		TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
		
		// Unregister for TJActionRequest delegates
		TJPlacement.OnPurchaseRequest -= HandleOnPurchaseRequest;
		TJPlacement.OnRewardRequest -= HandleOnRewardRequest;
		
		// Unregister for virtual currency response delegates
		Tapjoy.OnAwardCurrencyResponse -= HandleAwardCurrencyResponse;
		Tapjoy.OnAwardCurrencyResponseFailure -= HandleAwardCurrencyResponseFailure;
		Tapjoy.OnSpendCurrencyResponse -= HandleSpendCurrencyResponse;
		Tapjoy.OnSpendCurrencyResponseFailure -= HandleSpendCurrencyResponseFailure;
		Tapjoy.OnGetCurrencyBalanceResponse -= HandleGetCurrencyBalanceResponse;
		Tapjoy.OnGetCurrencyBalanceResponseFailure -= HandleGetCurrencyBalanceResponseFailure;
		Tapjoy.OnEarnedCurrency -= HandleEarnedCurrency;
		
		// Unregister for video ad delegates
		Tapjoy.OnVideoStart -= HandleVideoStart;
		Tapjoy.OnVideoError -= HandleVideoError;		
		Tapjoy.OnVideoComplete -= HandleVideoComplete;
	}
	
	public void HandlePlacementRequestSuccess (TJPlacement placement)
	{
		contentIsReadyForPlacement = true;
	}
	
	public void HandlePlacementRequestFailure (TJPlacement placement, string error)
	{
	}	
	
	public void HandlePlacementContentReady (TJPlacement placement)
	{
		if (placement.IsContentAvailable ()) {
		}

	}
	
	public void HandlePlacementContentShow (TJPlacement placement)
	{
	}
	
	/// <summary>
	/// Requests new content right after an ad closes, so the next playadadad call finds content
	/// available.
	/// </summary>
	public void HandlePlacementContentDismiss(TJPlacement placement)
	{
		contentIsReadyForPlacement = false;
		directPlayPlacement.RequestContent();
	}

	private void HandleOnPurchaseRequest(TJPlacement placement, TJActionRequest request, string productId)
	{
		// Purchase and reward requests are acknowledged without granting anything here.
		request.Completed();
	}

	private void HandleOnRewardRequest(TJPlacement placement, TJActionRequest request, string itemId, int quantity)
	{
		request.Completed();
	}
	public void HandleAwardCurrencyResponse(string currencyName, int balance)
	{
		// Award and spend responses do not set star_point directly. They trigger a balance fetch,
		// and HandleGetCurrencyBalanceResponse then writes the result.
		Tapjoy.GetCurrencyBalance ();
	}

	public void HandleAwardCurrencyResponseFailure(string error)
	{
	}

	public void HandleGetCurrencyBalanceResponse(string currencyName, int balance)
	{
		// Overwrites the local star_point with Tapjoy's balance, replacing any value set locally,
		// including the +10 from HandleVideoComplete.
		gamest.Instance.star_point = balance;
	}

	public void HandleGetCurrencyBalanceResponseFailure(string error)
	{
	}

	public void HandleSpendCurrencyResponse(string currencyName, int balance)
	{
		Tapjoy.GetCurrencyBalance ();
	}
	
	public void HandleSpendCurrencyResponseFailure(string error)
	{
	}

	public void HandleEarnedCurrency(string currencyName, int amount)
	{
	}

	public void HandleVideoStart ()
	{
	}
	
	public void HandleVideoError (string status)
	{
	}
	
	public void HandleVideoComplete ()
	{
		UnityAndroidExtras.instance.makeToast("+ 10 ☆",5);
		// Ten star points are added locally for each completed video, matching the toast text
		// above.
		gamest.Instance.star_point+=10;
		// Builds "year,month,day,hour,minute" from local time with no zero padding. For example,
		// minute 5 is written as "5", not "05", so readers must split on commas rather than use
		// fixed positions.
		gamest.Instance.strb = new System.Text.StringBuilder();
		gamest.Instance.strb.Append(System.DateTime.Now.Year);
		gamest.Instance.strb.Append(",");
		gamest.Instance.strb.Append(System.DateTime.Now.Month);
		gamest.Instance.strb.Append(",");
		gamest.Instance.strb.Append(System.DateTime.Now.Day);
		gamest.Instance.strb.Append(",");
		gamest.Instance.strb.Append(System.DateTime.Now.Hour);
		gamest.Instance.strb.Append(",");
		gamest.Instance.strb.Append(System.DateTime.Now.Minute);
		
		PlayerPrefs.SetString("advideotime",gamest.Instance.strb.ToString());
	}
	
	private void ResetCurrencyLabel() {
	}

	private string getDummySkuDetails() {
		string skuJson = "{\"title\":\"TITLE\",\"price\":\"$3.33\",\"type\":\"inapp\",\"description\":\"DESC\",\"price_amount_micros\":3330000,\"price_currency_code\":\"USD\",\"productId\":\"3\"}";
		return skuJson;
	}
	
	private string getDummyPurchaseData() {
		return null;
	}
	
	private string getDummyDataSignature() {
		return null;
	}
	
	public void HandleShowOffers()
	{
	}
	
	public void HandleShowOffersFailure (string error)
	{
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the ad only when content is both available and ready. Each failing check raises its
	/// own localized toast, and nothing is requested again here.
	/// </summary>
	public void playadadad(){
		if (directPlayPlacement.IsContentAvailable()) {
			if (directPlayPlacement.IsContentReady ()) {
				directPlayPlacement.ShowContent ();
			} else {
				UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10379),5);
			}
		} else {
			UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10342),5);
		}

	}
}

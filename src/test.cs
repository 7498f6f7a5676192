/*
 * Hooks the Tapjoy SDK's offer, placement, currency and video events to this component while it is
 * enabled and unhooks them on disable. On enable it creates the "infinity_ad" placement if none is
 * assigned and requests its content. playadadad shows that content when it is ready and otherwise
 * shows an Android toast, and a finished video requests the next one. Award and spend responses
 * trigger a balance query whose result is copied into gamest.star_point. Some other callbacks only
 * write a status line into output, and the rest complete the request or do nothing.
 */
using UnityEngine;

using TapjoyUnity;

public class test : MonoBehaviour {
	

	/// <summary>
	/// Placement for the direct-play video; it is created under the name "infinity_ad" when the
	/// inspector leaves it unset.
	/// </summary>
	public TJPlacement directPlayPlacement;
    public TJPlacement samplePlacement;
	
	public bool shouldPreload = false;
	
	/// <summary>
	/// Set on any request success and cleared on any dismiss, because the static TJPlacement
	/// handlers do not check which placement fired.
	/// </summary>
	public bool contentIsReadyForPlacement = false;
	
	public string samplePlacementName = "iap1";

	public string output = string.Empty; // Text view for output
	
	void OnEnable ()
	{
		// Add delegates for Offers
		Tapjoy.OnOffersResponse += HandleShowOffers;
		Tapjoy.OnOffersResponseFailure += HandleShowOffersFailure;
		
		// Add delegates for TJPlacement
		TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
		TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
		TJPlacement.OnContentReady += HandlePlacementContentReady;
		TJPlacement.OnContentShow += HandlePlacementContentShow;
		TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
		TJPlacement.OnPurchaseRequest += HandleOnPurchaseRequest;
		TJPlacement.OnRewardRequest += HandleOnRewardRequest;
		
		// Add delegates for Currency
		Tapjoy.OnAwardCurrencyResponse += HandleAwardCurrencyResponse;
		Tapjoy.OnAwardCurrencyResponseFailure += HandleAwardCurrencyResponseFailure;
		Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
		Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;
		Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
		Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;
		
		Tapjoy.OnEarnedCurrency += HandleEarnedCurrency;
		
		
		// Let's set up a placement to handle DirectPlay content
		
		Tapjoy.OnVideoStart += HandleVideoStart ;
		Tapjoy.OnVideoError += HandleVideoError;
		Tapjoy.OnVideoComplete += HandleVideoComplete;
		
		// The placement is created and its content requested only when none exists yet, so
		// enabling again reuses the same placement without a new request.
		if (directPlayPlacement == null)
		{
			directPlayPlacement = TJPlacement.CreatePlacement("infinity_ad");
			
			if (directPlayPlacement != null)
			{
				directPlayPlacement.RequestContent(); // 콘텐츠 요청
			}
		}
	}	
	
	/// <summary>
	/// Removes exactly the handlers added in OnEnable, so the static SDK events stop calling into
	/// this component once it is disabled or destroyed.
	/// </summary>
	void OnDisable ()
	{
		// Remove delegates for Offers
		Tapjoy.OnOffersResponse -= HandleShowOffers;
		Tapjoy.OnOffersResponseFailure -= HandleShowOffersFailure;
		
		// Remove delegates for TJPlacement
		TJPlacement.OnRequestSuccess -= HandlePlacementRequestSuccess;
		TJPlacement.OnRequestFailure -= HandlePlacementRequestFailure;
		TJPlacement.OnContentReady -= HandlePlacementContentReady;
		TJPlacement.OnContentShow -= HandlePlacementContentShow;
		TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
		TJPlacement.OnPurchaseRequest -= HandleOnPurchaseRequest;
		TJPlacement.OnRewardRequest -= HandleOnRewardRequest;
		
		// Remove delegates for Currency
		Tapjoy.OnAwardCurrencyResponse -= HandleAwardCurrencyResponse;
		Tapjoy.OnAwardCurrencyResponseFailure -= HandleAwardCurrencyResponseFailure;
		Tapjoy.OnSpendCurrencyResponse -= HandleSpendCurrencyResponse;
		Tapjoy.OnSpendCurrencyResponseFailure -= HandleSpendCurrencyResponseFailure;
		Tapjoy.OnGetCurrencyBalanceResponse -= HandleGetCurrencyBalanceResponse;
		Tapjoy.OnGetCurrencyBalanceResponseFailure -= HandleGetCurrencyBalanceResponseFailure;
		
		Tapjoy.OnEarnedCurrency -= HandleEarnedCurrency;
		
		Tapjoy.OnVideoStart -= HandleVideoStart;
		Tapjoy.OnVideoError -= HandleVideoError;
		Tapjoy.OnVideoComplete -= HandleVideoComplete;
	}
	
	// TJPlacement Delegates
	public void HandlePlacementRequestSuccess (TJPlacement placement)
	{
		contentIsReadyForPlacement = true;
	}
	
	public void HandlePlacementRequestFailure (TJPlacement placement, string error)
	{
		output = "Request for " + placement.GetName () + " has failed because: " + error;
	}
	
	public void HandlePlacementContentReady (TJPlacement placement)
	{
		if (placement.IsContentAvailable ())
		{
		}
	}
	
	public void HandlePlacementContentShow (TJPlacement placement)
	{
	}
	
	public void HandlePlacementContentDismiss (TJPlacement placement)
	{
		contentIsReadyForPlacement = false;
		output = "TJPlacement " + placement.GetName() + " has been dismissed";
	}
	
	/// <summary>
	/// Completes the purchase request without any in-game handling of productId.
	/// </summary>
	private void HandleOnPurchaseRequest (TJPlacement placement, TJActionRequest request, string productId)
	{
		// Complete this request, and pass it to the Tapjoy in-game store
		request.Completed();
		
	}
	
	private void HandleOnRewardRequest (TJPlacement placement, TJActionRequest request, string itemId, int quantity)
	{
		// Complete this request, and pass it to the Tapjoy in-game store
		request.Completed();
	}
	
	// Tapjoy Currency Delegates
	public void HandleAwardCurrencyResponse (string currencyName, int balance)
	{
		// An award changes the balance, so a fresh balance query follows; its result arrives in
		// HandleGetCurrencyBalanceResponse.
		Tapjoy.GetCurrencyBalance ();
	}
	
	public void HandleAwardCurrencyResponseFailure (string error)
	{
		// Should only fail if you are trying to award a negative amount
	}
	
	public void HandleGetCurrencyBalanceResponse (string currencyName, int balance)
	{
		// The SDK balance overwrites the local star count, which star_label then shows within 0.3
		// seconds.
		gamest.Instance.star_point= balance;
	}
	
	public void HandleGetCurrencyBalanceResponseFailure (string error)
	{
	}
	
	public void HandleSpendCurrencyResponse (string currencyName, int balance)
	{
		// As with an award, the balance is queried again so that star_point catches up after a
		// spend.
		Tapjoy.GetCurrencyBalance ();
	}
	
	public void HandleSpendCurrencyResponseFailure (string error)
	{
		// Should only fail if you are trying to spend more than you have
	}
	
	public void HandleEarnedCurrency(string currencyName, int amount)
	{
		output = currencyName + " Earned: " + amount;
	}
	
	public void HandleVideoStart ()
	{
		// video has started
	}
	
	public void HandleVideoError (string status)
	{
		// video error
	}
	
	/// <summary>
	/// Requests the next video as soon as one finishes, so content can load before the next
	/// playadadad call; the placement is recreated first if the field is empty.
	/// </summary>
	public void HandleVideoComplete ()
	{
		
		if (directPlayPlacement == null) {
			directPlayPlacement = TJPlacement.CreatePlacement ("infinity_ad");
		}
		if (directPlayPlacement != null) {
			directPlayPlacement.RequestContent (); // 콘텐츠 요청
		}
		
		// video view has completed
	}
	
	// Reset labels that shouldn't persist after display change
	private void ResetCurrencyLabel ()
	{
		output = "Updating Curency...";
	}
	
	private string getDummySkuDetails() {
        return "{\"title\":\"TITLE\",\"price\":\"$3.33\",\"type\":\"inapp\",\"description\":\"DESC\",\"price_amount_micros\":3330000,\"price_currency_code\":\"USD\",\"productId\":\"3\"}";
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
	
	public void HandleShowOffersFailure(string error)
	{
	}
	
	
		
		public void playadadad () {
			
		// Both checks must pass, first content available and then content ready, and each failure
		// shows its own toast message.
		if (directPlayPlacement.IsContentAvailable ()) {
			if (directPlayPlacement.IsContentReady ()) {
				directPlayPlacement.ShowContent (); // 콘텐츠 뿌림
			}else{	UnityAndroidExtras.instance.makeToast("Direct play video not ready to show.",5);
			}
		}else{
		UnityAndroidExtras.instance.makeToast("No direct play video to show.",5);
		}
			
			
		}
		
		
		
	
	
	public void getstar () {
	}
}

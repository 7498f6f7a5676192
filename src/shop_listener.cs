/*
 * Google Play billing listener kept as a single persistent instance. Awake initialises GoogleIAB,
 * OnEnable and OnDisable attach and detach the handlers, and billing support triggers an inventory
 * query for four SKUs. Owned purchases from that query, and each new purchase, are consumed. A
 * successful purchase is also reported to Tapjoy and awards the matching mileage amount as Tapjoy
 * currency.
 */
using System.Security.Cryptography;  
using System.Collections.Generic;
using UnityEngine;
using Prime31;
using TapjoyUnity;

public class shop_listener:MonoBehaviour {
	/// <summary>
	/// Counts every instance that has awakened and never goes down, so only the first instance gets
	/// index 0.
	/// </summary>
	private static int COUNT;
	private int index;

    public static string temp=null;

	void Awake ()
	{
	    index = COUNT;
	    COUNT = COUNT + 1;
	    // The first instance survives scene loads and later ones are destroyed. Destroy takes
	    // effect at the end of the frame, so the rest of Awake still runs for a duplicate.
	    if (index == 0) {
	        DontDestroyOnLoad (gameObject);
	    } else {
	        Destroy (gameObject);
	    }
        string publicKey = "your public key from the Android developer portal here";
        publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
        

	    GoogleIAB.init (publicKey);
	    GoogleIAB.enableLogging(false);
	}
	void Start () {
	}
	/// <summary>
	/// Each += on these static events has a matching -= in OnDisable, so a disabled listener gets
	/// no callbacks and re-enabling adds no second handler.
	/// </summary>
	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	void OnDisable()
	{
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent-=purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		string[] skus = {"hell_item_001", "hell_item_002", "hell_item_003", "hell_item_004"};
		GoogleIAB.queryInventory (skus);
	}

	void billingNotSupportedEvent( string error )
	{
	}

	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Utils.logObject( purchases );
		Utils.logObject( skus );
        // Every product still owned is consumed, which lets the same SKU be bought again.
        if (purchases.Count > 0)
        {
            for(int i=0;i<purchases.Count;i++)
            {
                GoogleIAB.consumeProduct (purchases[i].productId);
            }
        }
	}

	void queryInventoryFailedEvent( string error )
	{
	}

	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
	}

	void purchaseSucceededEvent( GooglePurchase purchase )
	{
	    // SKUs map to mileage slots in order, hell_item_001 to mileage[0] through hell_item_004 to
	    // mileage[3]. An unknown SKU awards nothing but is still consumed below.
	    Tapjoy.TrackPurchaseInGooglePlayStore(purchase.productId, purchase.originalJson , purchase.purchaseToken, null);

	    if (purchase.productId == "hell_item_001")
	    {
            Tapjoy.AwardCurrency(gamest.Instance.mileage[0]);
	    }

	    if (purchase.productId == "hell_item_002")
	    {
            Tapjoy.AwardCurrency(gamest.Instance.mileage[1]);
	    }

	    if (purchase.productId == "hell_item_003")
	    {
            Tapjoy.AwardCurrency(gamest.Instance.mileage[2]);
	    }

        if (purchase.productId == "hell_item_004")
        {
            Tapjoy.AwardCurrency(gamest.Instance.mileage[3]);
        }
         // The balance is requested after the award, and then the product is consumed so it can be
         // bought again.
         Tapjoy.GetCurrencyBalance();
	    GoogleIAB.consumeProduct (purchase.productId);
	}

	void purchaseFailedEvent( string error, int response )
	{
	}

	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
	}

	void consumePurchaseFailedEvent( string error )
	{
	}
}

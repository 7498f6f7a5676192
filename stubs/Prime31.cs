// Stand-in for the Prime31 Google Play billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo in the global namespace; Prime31.Utils). Billing is supported, the inventory is empty, and
// every purchase fails: it answers unpaid and nothing here makes it paid. As on a device, the answers come
// as GoogleIABManager events on a later frame, through the manager's own object.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId { get; set; }
	public string originalJson { get; set; }
	public string purchaseToken { get; set; }
}

public class GoogleSkuInfo { }

public static class GoogleIAB
{
	static bool logging;

	public static void init(string publicKey) { GoogleIABManager.Post(GoogleIABManager.BillingSupported); }

	public static void enableLogging(bool shouldEnable) { logging = shouldEnable; }

	public static void queryInventory(string[] skus) { GoogleIABManager.Post(GoogleIABManager.InventoryEmpty); }

	// No payment can be made here: the purchase ends as cancelled.
	public static void purchaseProduct(string sku)
	{
		if (logging) Debug.Log("billing: purchase " + sku);
		GoogleIABManager.Post(() => GoogleIABManager.PurchaseFailed(sku));
	}

	// Nothing is ever owned, so there is nothing to consume.
	public static void consumeProduct(string sku) { GoogleIABManager.Post(() => GoogleIABManager.NotOwned(sku)); }
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void InventoryEmpty() { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(new List<GooglePurchase>(), new List<GoogleSkuInfo>()); }
	internal static void PurchaseFailed(string sku) { if (purchaseFailedEvent != null) purchaseFailedEvent("Purchase of " + sku + " was not made", 1); }
	internal static void NotOwned(string sku) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent("Item not owned: " + sku); }

	static GoogleIABManager self;
	readonly List<Action> pending = new List<Action>();

	// Answers are delivered on the manager object's next Update.
	internal static void Post(Action answer)
	{
		if (self == null)
		{
			GameObject go = new GameObject("GoogleIABManager");
			DontDestroyOnLoad(go);
			self = go.AddComponent<GoogleIABManager>();
		}
		self.pending.Add(answer);
	}

	void Update()
	{
		Action[] answers = pending.ToArray();
		pending.Clear();
		foreach (Action a in answers) a();
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			if (list == null || obj is string) { Debug.Log(obj); return; }
			var items = new List<string>();
			foreach (object o in list) items.Add(o == null ? "null" : o.ToString());
			Debug.Log("[" + string.Join(", ", items) + "]");
		}
	}
}

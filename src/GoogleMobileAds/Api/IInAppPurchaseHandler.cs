/*
 * Contract an app implements to validate SKUs, receive finished purchases and supply its Android
 * public key.
 */
namespace GoogleMobileAds.Api {
    public interface IInAppPurchaseHandler {
        void OnInAppPurchaseFinished (IInAppPurchaseResult result);
        bool IsValidPurchase (string sku);
        string AndroidPublicKey { get; }
    }
}

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// This is the banner relevant piece of the client interface that the
	// platform-specific client class must implement to receive callbacks.
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		void LoadAd(AdRequest request);

		void ShowBannerView();

		void HideBannerView();

		void DestroyBannerView();
	}
}

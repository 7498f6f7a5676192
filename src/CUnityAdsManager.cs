using UnityEngine;
using UnityEngine.Advertisements;

// The game's Unity Ads wrapper: zone 1 gives a free magic scroll, zone 3 a free protection ticket,
// each while its free count of the day lasts.
public static class CUnityAdsManager {

	public static void InitUnityAds()
	{
		if (!Advertisement.isInitialized)
		{
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		}
	}

	// False when no ad can be shown; the reward is given when the ad is watched to the end.
	public static bool ShowUnityAds(int zone)
	{
		if (!Advertisement.IsReady())
		{
			return false;
		}
		ShowOptions options = new ShowOptions();
		options.resultCallback = (ShowResult result) => {
			if (result == ShowResult.Finished)
			{
				reward(zone);
			}
		};
		Advertisement.Show(null, options);
		return true;
	}

	static void reward(int zone)
	{
		switch (zone)
		{
		case 1:
			gamest.Instance.manapotion += 1;
			PlayerPrefs.SetInt("free_magic_get", PlayerPrefs.GetInt("free_magic_get") - 1);
			break;
		case 3:
			gamest.Instance.protect_arms += 1;
			PlayerPrefs.SetInt("free_protected_get", PlayerPrefs.GetInt("free_protected_get") - 1);
			break;
		}
		gamest.Instance.save();
	}
}

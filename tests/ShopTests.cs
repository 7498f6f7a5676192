// Shop and services: sign-in, star packs, stars earned and spent, free rewards.
using System;
using System.Reflection;
using GooglePlayGames;
using TapjoyUnity;
using UnityEngine;
using Xunit;

public class ShopTests
{
	static gamest G { get { return gamest.Instance; } }

	/// <summary>
	/// The shop window starts inactive under "shop", and GameObject.Find only finds active objects,
	/// so it is reached through the parent's transform. One Step lets it start up before the
	/// component is fetched by name.
	/// </summary>
	static shop_option OpenShop()
	{
		GameObject.Find("shop").transform.Find("shop_window").gameObject.SetActive(true);
		EngineHost.Step();
		return GameObject.Find("shop_window").GetComponent<shop_option>();
	}

	[Fact]
	public void Sign_in_at_the_title_reports_and_shows_google_buttons()
	{
		Play.Castle();
		// Play.Castle passes through the title, which leaves the local user signed in before any
		// button is used.
		Assert.True(Social.localUser.authenticated);
		GameObject button = GameObject.Find("google_button");
		button.GetComponent<gccopen>().view();
		button.GetComponent<gccopen>().viewachi();
		Assert.Contains("Google Play Games: leaderboard", EngineHost.Lines);
		Assert.Contains("Google Play Games: achievements", EngineHost.Lines);

		PlayGamesPlatform platform = (PlayGamesPlatform)Social.Active;
		// The first achievement is already complete when the castle opens. The third appears only
		// after max_stage is raised and a little over five seconds of game time have run.
		Assert.Equal(100.0, platform.achievements["ACHIEVEMENT_ID_01"]);
		Assert.False(platform.achievements.ContainsKey("ACHIEVEMENT_ID_03"));
		G.max_stage = 1;
		EngineHost.Run(5.1f);
		Assert.Equal(100.0, platform.achievements["ACHIEVEMENT_ID_03"]);

		// After logging out, the reloaded castle no longer creates the Google button.
		G.LogoutGPGS();
		Play.Load("castle");
		Assert.Null(GameObject.Find("google_button"));
	}

	[Fact]
	public void Star_pack_stays_unpaid_and_only_a_success_awards_its_stars()
	{
		Play.Castle();
		shop_option shop = OpenShop();
		// The lines are cleared so NoErrors checks only the output of this purchase attempt.
		EngineHost.Lines.Clear();
		shop.star_buy01();
		EngineHost.Run(0.1f);
		// Starting a purchase adds no stars; only the success event below awards them.
		Assert.Equal(0, G.star_point);
		Play.NoErrors();

		string consumed = null;
		Action<string> answer = e => consumed = e;
		// The consume-failed handler is removed in finally, so later tests do not write to this
		// local.
		GoogleIABManager.consumePurchaseFailedEvent += answer;
		try
		{
			// purchaseSucceededEvent is not public, so the test reads its delegate by reflection
			// and invokes it the way the store would.
			var success = (Action<GooglePurchase>)typeof(GoogleIABManager).GetField("purchaseSucceededEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			success(new GooglePurchase { productId = "hell_item_001" });
			EngineHost.Run(0.1f);
		}
		finally { GoogleIABManager.consumePurchaseFailedEvent -= answer; }
		// The first pack's product id awards exactly mileage[0] stars to an empty balance.
		Assert.Equal(G.mileage[0], G.star_point);
		Assert.Contains("hell_item_001", consumed);
	}

	[Fact]
	public void Castle_interstitial_and_offerwall_reach_star_point_and_are_kept()
	{
		Play.Castle();
		// With the "castle" argument, the mine's ad handler credits admob[0] at once. The toast
		// only shows after about two seconds.
		GameObject.Find("mine").SendMessage("adon", "castle");
		Assert.Equal(G.admob[0], G.star_point);
		EngineHost.Run(2.1f);
		Assert.Contains("toast: + " + G.admob[0] + " ☆", EngineHost.Lines);

		OpenShop().adfree_fectory();
		EngineHost.Run(1.1f);
		// The offerwall adds Tapjoy.offerReward on top of the ad stars.
		Assert.Equal(G.admob[0] + Tapjoy.offerReward, G.star_point);

		// The next start keeps them through the autosave's balance poll.
		Play.NewRun();
		Play.Load("title");
		Play.Load("castle");
		EngineHost.Run(1.1f);
		Assert.Equal(G.admob[0] + Tapjoy.offerReward, G.star_point);

		// The castle's direct-play video asks for the next one when it completes.
		test video = GameObject.Find("tapjoy").GetComponent<test>();
		video.playadadad();
		video.playadadad();
		Assert.Equal(2, EngineHost.Lines.FindAll(l => l == "video shown: infinity_ad").Count);
	}

	[Fact]
	public void Star_items_are_given_only_for_enough_stars()
	{
		Play.Castle();
		shop_option shop = OpenShop();
		int[] price = G.cashbyitem;
		// Exactly the sum of the five prices is awarded, so the balance must be back at zero after
		// the five purchases below.
		Tapjoy.AwardCurrency(price[0] + price[1] + price[2] + price[3] + price[4]);
		int protect = G.protect_arms, gold = G.gold, crystal = G.crystal;

		shop.buy_Enhanced_Security();
		shop.buy_2xCoin();
		shop.buy_2xMineral();
		shop.startogold();
		shop.startocrystal();
		Assert.Equal(0, G.star_point);
		// One Enhanced Security purchase raises protect_arms by 4.
		Assert.Equal(protect + 4, G.protect_arms);
		Assert.Equal(1, PlayerPrefs.GetInt("buy_2x_gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("buy_2x_crystal"));
		Assert.True(G.gold > gold && G.crystal > crystal);

		gold = G.gold;
		EngineHost.Lines.Clear();
		// With zero stars left, the repeated purchases change nothing and show text 10380 instead.
		shop.buy_Enhanced_Security();
		shop.startogold();
		Assert.Equal(protect + 4, G.protect_arms);
		Assert.Equal(gold, G.gold);
		Assert.Contains("toast: " + G.lan_list_text_word(10380), EngineHost.Lines);
	}

	[Fact]
	public void Free_scroll_and_protection_through_an_ad_while_the_day_allows()
	{
		Play.Castle();
		magic_scroll_system scrolls = GameObject.Find("magic_scroll").GetComponent<magic_scroll_system>();
		// The counter is set to 1, so exactly one free scroll is left for the day.
		PlayerPrefs.SetInt("free_magic_get", 1);
		int potions = G.manapotion;
		scrolls.ad_on();
		Assert.Equal(potions + 1, G.manapotion);
		Assert.Equal(0, PlayerPrefs.GetInt("free_magic_get"));
		Assert.Equal(G.manapotion, PlayerPrefs.GetInt("manapotion"));

		EngineHost.Lines.Clear();
		// The counter is now 0, so the ad gives no potion and shows text 10342.
		scrolls.ad_on();
		Assert.Equal(potions + 1, G.manapotion);
		Assert.Contains("toast: " + G.lan_list_text_word(10342), EngineHost.Lines);

		// The counter is refilled, but with no network the request is refused with a different
		// text. The network check is separate from the day counter.
		PlayerPrefs.SetInt("free_magic_get", 1);
		EngineHost.Reachability = NetworkReachability.NotReachable;
		scrolls.ad_on();
		Assert.Equal(potions + 1, G.manapotion);
		Assert.Contains("toast: " + G.lan_list_text_word(10341), EngineHost.Lines);

		EngineHost.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Starting from 3, one free protection lowers the counter to 2.
		PlayerPrefs.SetInt("free_protected_get", 3);
		int protect = G.protect_arms;
		OpenShop().adfree_protected();
		Assert.Equal(protect + 1, G.protect_arms);
		Assert.Equal(2, PlayerPrefs.GetInt("free_protected_get"));
	}
}

// The castle's shop and services: the shop window (open at load and closed at Start by its set_disable, which the
// back key also calls: its two tabs with tap1_text and tap2_text, the star count, shop_option and its protection
// labels), the billing listener kept across scenes (shop_listener), the autosave (sace_module), the Tapjoy listener
// (test), `mine` with the interstitial (google_admob) and the achievement reporter (event_manager) that
// event_send_module calls, the magic scroll panel, and the Google-only leaderboard/achievement button (gccopen,
// set_googles).
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleShop()
	{
		GameObject window = Child(new GameObject("shop"), "shop_window");
		window.AddComponent<UISprite>();
		GameObject items = Child(window, "shop_items");
		GameObject scroll = Child(items, "shop_scroll");
		tap_control tabs = window.AddComponent<tap_control>();
		tabs.temp_scr = scroll.AddComponent<UIScrollView>();
		tabs.tap_list = new[] { Child(scroll, "tap1"), Child(scroll, "tap2") };
		tabs.tap_list[0].AddComponent<tap1_text>().text_list = ShopLabels(tabs.tap_list[0], 9);
		tabs.tap_list[1].AddComponent<tap2_text>().text_list = ShopLabels(tabs.tap_list[1], 10);
		Label(items, "star_point").gameObject.AddComponent<star_label>();
		shop_option shop = window.AddComponent<shop_option>();
		shop.all = items;
		shop.protect = Label(items, "protect");
		shop.protect_ment = Label(items, "protect_ment");
		shop.protect_ani = Child(items, "protect_ani").AddComponent<Animator>();
		window.AddComponent<set_disable>();

		new GameObject("shop_listener").AddComponent<shop_listener>();
		new GameObject("save_module").AddComponent<sace_module>();
		new GameObject("tapjoy").AddComponent<test>();

		GameObject mine = new GameObject("mine");
		mine.AddComponent<google_admob>();
		mine.AddComponent<event_manager>();
		new GameObject("event_send").AddComponent<event_send_module>();

		GameObject scrolls = new GameObject("magic_scroll");
		scrolls.AddComponent<magic_scroll_system>().scroll_ea = Label(scrolls, "scroll_ea");
		Label(scrolls, "free_magic").gameObject.AddComponent<magic_ad_system>();

		GameObject google = new GameObject("google_button");
		google.AddComponent<gccopen>();
		google.AddComponent<set_googles>();
	}

	static UILabel[] ShopLabels(GameObject parent, int n)
	{
		UILabel[] labels = new UILabel[n];
		for (int i = 0; i < n; i++) labels[i] = Label(parent, "label" + i);
		return labels;
	}
}

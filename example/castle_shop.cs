// The castle's shop and services: the shop window (closed until opened: its two tabs with tap1_text and
// tap2_text, the star count, shop_option and its protection labels), the billing listener kept across scenes
// (shop_listener), the autosave (sace_module), the Tapjoy listener (test), `mine` with the interstitial
// (google_admob) and the achievement reporter (event_manager) that event_send_module calls, the magic scroll
// panel, and the Google-only leaderboard/achievement button (gccopen, set_googles).
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleShop()
	{
		GameObject window = ShopObject(new GameObject("shop"), "shop_window");
		window.AddComponent<UISprite>();
		GameObject items = ShopObject(window, "shop_items");
		GameObject scroll = ShopObject(items, "shop_scroll");
		tap_control tabs = window.AddComponent<tap_control>();
		tabs.temp_scr = scroll.AddComponent<UIScrollView>();
		tabs.tap_list = new[] { ShopObject(scroll, "tap1"), ShopObject(scroll, "tap2") };
		tabs.tap_list[0].AddComponent<tap1_text>().text_list = ShopLabels(tabs.tap_list[0], 9);
		tabs.tap_list[1].AddComponent<tap2_text>().text_list = ShopLabels(tabs.tap_list[1], 10);
		GameObject stars = ShopObject(items, "star_point");
		stars.AddComponent<UILabel>();
		stars.AddComponent<star_label>();
		shop_option shop = window.AddComponent<shop_option>();
		shop.all = items;
		shop.protect = ShopObject(items, "protect").AddComponent<UILabel>();
		shop.protect_ment = ShopObject(items, "protect_ment").AddComponent<UILabel>();
		shop.protect_ani = ShopObject(items, "protect_ani").AddComponent<Animator>();
		window.SetActive(false);

		new GameObject("shop_listener").AddComponent<shop_listener>();
		new GameObject("save_module").AddComponent<sace_module>();
		new GameObject("tapjoy").AddComponent<test>();

		GameObject mine = new GameObject("mine");
		mine.AddComponent<google_admob>();
		mine.AddComponent<event_manager>();
		new GameObject("event_send").AddComponent<event_send_module>();

		GameObject scrolls = new GameObject("magic_scroll");
		scrolls.AddComponent<magic_scroll_system>().scroll_ea = ShopObject(scrolls, "scroll_ea").AddComponent<UILabel>();
		GameObject free = ShopObject(scrolls, "free_magic");
		free.AddComponent<UILabel>();
		free.AddComponent<magic_ad_system>();

		GameObject google = new GameObject("google_button");
		google.AddComponent<gccopen>();
		google.AddComponent<set_googles>();
	}

	static GameObject ShopObject(GameObject parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}

	static UILabel[] ShopLabels(GameObject parent, int n)
	{
		UILabel[] labels = new UILabel[n];
		for (int i = 0; i < n; i++) labels[i] = ShopObject(parent, "label" + i).AddComponent<UILabel>();
		return labels;
	}
}

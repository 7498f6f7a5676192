// The mine's castle objects: ten floors (go_dungeon) in a scroll view, the window that starts a floor's
// battle (mine_window), the miner window (mine_upgrade_window), the status panel (mine_status_window,
// closed until opened) and the store that fills over time (auto_mine).
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleMine()
	{
		GameObject root = Child(castle_ui, "mine_view");
		GameObject scroll = Child(root, "mine_scroll_view");

		GameObject gomine = Child(root, "mine_window");
		gomine.AddComponent<mine_window>();
		gomine.SetActive(false);

		GameObject upgrade = Child(root, "mine_upgrade_window");
		mine_upgrade_window up = upgrade.AddComponent<mine_upgrade_window>();
		up.minecost = Label(upgrade, "minecost");
		up.minecomment = Label(upgrade, "minecomment");
		up.miner_ea = Label(upgrade, "miner_ea");
		upgrade.SetActive(false);

		GameObject miner = EngineHost.Prefab("miner");
		miner.AddComponent<mine_miner>().avata = miner.AddComponent<Animator>();

		for (int i = 0; i < 10; i++)
		{
			GameObject floor = Child(scroll, "mine_floor" + i);
			floor.AddComponent<UISprite>();
			go_dungeon d = floor.AddComponent<go_dungeon>();
			d.scroll_view = scroll;
			d.worker_updrade_window = upgrade;
			d.gomine_window = gomine;
			d.taiho = Child(floor, "taiho");
			d.taiho.AddComponent<UISprite>();
			d.miners_grid = Child(floor, "miners");
			d.miners_grid.AddComponent<UIGrid>();
			d.miner = miner;
		}

		GameObject status = Child(root, "mine_status_window");
		mine_status_window st = status.AddComponent<mine_status_window>();
		st.collected_crystal = Label(status, "collected_crystal");
		st.creating_crystal = Label(status, "creating_crystal");
		st.collected_gold = Label(status, "collected_gold");
		st.creating_gold = Label(status, "creating_gold");
		st.cost = Label(status, "cost");
		GameObject max_button = Child(status, "mine_max_button");
		max_button.AddComponent<UISprite>();
		max_button.AddComponent<self_remax>();
		status.SetActive(false);

		new GameObject("auto_mine").AddComponent<auto_mine>();
	}
}

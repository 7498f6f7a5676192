// The mine battle that opens a floor, hiring miners, the store that fills over time.
using System;
using UnityEngine;
using Xunit;

public class MineTests
{
	static gamest G { get { return gamest.Instance; } }

	[Fact]
	public void Mine_battle_opens_a_floor()
	{
		Play.Title();
		G.max_stage = 10;
		Play.Load("castle");
		// Floor 1's battle opens once max_stage reaches 10. gomime then loads the mine battle.
		UICamera.Notify(GameObject.Find("mine_floor1"), "OnClick", null);
		GameObject.Find("mine_window").GetComponent<mine_window>().gomime();
		EngineHost.Step();
		Assert.Equal("minebattle", Application.loadedLevelName);

		EngineHost.Run(1.1f);
		// Twenty taps on the attack zone before the win is claimed.
		for (int i = 0; i < 20; i++)
		{
			UICamera.Notify(GameObject.Find("attack_zone"), "OnClick", null);
			EngineHost.Step();
		}
		int crystal = G.crystal;
		GameObject.Find("dungeon_claer_window").GetComponent<dungeon_claer_window>().win();
		EngineHost.Step();
		// Clearing pays 1000 crystals, opens floor 1 and returns to the castle.
		Assert.Equal(crystal + 1000, G.crystal);
		Assert.True(G.mine_floor[1]);
		Assert.Equal("castle", Application.loadedLevelName);

		Play.Load("minebattle");
		// Idling 21.5 s in a fresh mine battle ends in the lose popup with no clear window.
		EngineHost.Run(21.5f);
		Assert.NotNull(GameObject.Find("mine_lose"));
		Assert.Null(GameObject.Find("dungeon_claer_window"));
	}

	[Fact]
	public void Hiring_miners_costs_gold_up_to_five()
	{
		Play.Title();
		G.mine_floor[2] = true;
		G.gold = 19100;
		Play.Load("castle");
		UICamera.Notify(GameObject.Find("mine_floor2"), "OnClick", null);
		mine_upgrade_window w = GameObject.Find("mine_upgrade_window").GetComponent<mine_upgrade_window>();
		// Workers cost 19000 in total for five. The sixth call charges nothing, leaving 19100 −
		// 19000 = 100.
		for (int i = 0; i < 6; i++)
		{
			w.upgrade_mine_worker();
		}
		Assert.Equal(5, G.mine_floor_woker[2]);
		Assert.Equal(100, G.gold);
	}

	[Fact]
	public void Mine_fills_to_its_cap_and_is_collected()
	{
		Play.Title();
		G.mine_floor_woker[0] = 5;
		G.save();
		DateTime away = DateTime.Now.AddMinutes(-99);
		// Backdates the save by 99 minutes. Five workers on floor 0 then yield 495, five per
		// minute.
		PlayerPrefs.SetString("savetime", away.Year + "," + away.Month + "," + away.Day + "," + away.Hour + "," + away.Minute + "," + away.Second);
		Play.Load("castle");
		auto_mine store = auto_mine.auto_crystal.GetComponent<auto_mine>();
		Assert.Equal(495, store.total_cristal);
		// 125 s more in 1 s steps would pass 500, but the store stops at its cap of 500.
		EngineHost.Run(125f, 1f);
		Assert.Equal(500, store.total_cristal);

		int crystal = G.crystal, gold = G.gold;
		mine_status_window w = GameObject.Find("mine_view").transform.Find("mine_status_window").GetComponent<mine_status_window>();
		w.mine_charge_crystal_collect();
		Assert.Equal(crystal + 500, G.crystal);
		// Collecting pays the 500 crystals plus 10 gold for each, 5000 gold.
		Assert.Equal(gold + 5000, G.gold);

		G.gold = 475000;
		for (int i = 0; i < 20; i++)
		{
			// 475000 gold buys exactly 19 capacity upgrades down to 0. The twentieth call changes
			// nothing.
			w.mine_max_upgrade();
		}
		Assert.Equal(19, G.mine_max_upgrade);
		Assert.Equal(0, G.gold);
	}
}

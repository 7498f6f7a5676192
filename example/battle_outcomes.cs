// The battle's outcomes and modes: the popups "victory" ("reward" in infinity, where the ad bonus is sent to it by
// that name; victory_system, battle_system's victory_pop) and "lose" (lose, the hero's lose_pop), active at load
// and hidden by set_disable after their load pass; the pause popup "pause" (battle_exit, closed) and "back_button"
// (battle_back_button over pause, victory, lose); "mine" with the interstitial (google_admob); tapad_battle on
// battle_system. Battle only: the 300 s timer "remain_time".
// Infinity only: the time and crystal labels, "warning_poss" (warning_system) with its five markers, and the
// UFO's meteor swarm (Meteor_Swarm_system → Meteor_Swarm_attacker → the impact whose child has Meteor_Swarm_boom).
using UnityEngine;

public static partial class Scenes
{
	static partial void BattleOutcomes()
	{
		GameObject battle = GameObject.Find("battle_system");
		battle.AddComponent<tapad_battle>();
		new GameObject("mine").AddComponent<google_admob>();

		GameObject victory = new GameObject(Application.loadedLevelName == "battle" ? "victory" : "reward");
		victory_system win = victory.AddComponent<victory_system>();
		win.adfree_bt = Child(victory, "adfree_bt");
		win.adfree_star = Child(victory, "adfree_star");
		win.reward_gold_text = Label(victory, "reward_gold");
		win.hero = Child(victory, "hero").AddComponent<Animator>();
		win.magicscroll = Child(victory, "magicscroll");
		win.magicscroll_label = Label(win.magicscroll, "count");
		win.adobj = battle;
		victory.AddComponent<set_disable>();
		battle.GetComponent<battle_system>().victory_pop = victory;

		GameObject defeat = new GameObject("lose");
		lose fail = defeat.AddComponent<lose>();
		fail.temp_label = Label(defeat, "coins");
		fail.hero = Child(defeat, "hero").AddComponent<Animator>();
		defeat.AddComponent<set_disable>();
		battle_hero.lose_pop = defeat;
		win.soundbg = fail.soundbg = GameObject.Find("bgm");

		GameObject pause = new GameObject("pause");
		pause.AddComponent<battle_exit>();
		pause.SetActive(false);
		new GameObject("back_button").AddComponent<battle_back_button>().temp_obj = new[] { pause, victory, defeat };

		if (Application.loadedLevelName == "battle")
		{
			GameObject timer = new GameObject("remain_time");
			timer.AddComponent<UILabel>();
			timer.AddComponent<remain_time>();
			return;
		}
		GameObject clock = new GameObject("infinty_remainingtime");
		clock.AddComponent<UILabel>();
		clock.AddComponent<infinty_remainingtime>().hero = battle_hero;
		GameObject crystals = new GameObject("infinty_crystal");
		crystals.AddComponent<UILabel>();
		crystals.AddComponent<infinty_crystal>();
		GameObject warnings = new GameObject("warning_poss");
		GameObject[] markers = warnings.AddComponent<warning_system>().pos_list = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			(markers[i] = Child(warnings, "warning_pos" + i)).AddComponent<warning_pos>();
			markers[i].SetActive(false);
		}

		// A meteor (scaled up ten times by its script) falls to the land; its impact hurts the hero and units.
		GameObject impact = EngineHost.Prefab("meteor_impact");
		GameObject blast = Child(impact, "boom");
		blast.AddComponent<SpriteRenderer>();
		blast.AddComponent<BoxCollider2D>().isTrigger = true;
		blast.GetComponent<BoxCollider2D>().size = new Vector2(2, 2);
		blast.AddComponent<Meteor_Swarm_boom>();
		GameObject meteor = EngineHost.Prefab("Meteor_Swarm_attacker");
		meteor.AddComponent<SpriteRenderer>();
		meteor.AddComponent<BoxCollider2D>().isTrigger = true;
		meteor.GetComponent<BoxCollider2D>().size = new Vector2(0.1f, 0.1f);
		meteor.AddComponent<Meteor_Swarm_attacker>().papyun = impact;
		GameObject swarm = EngineHost.Prefab("Meteor_Swarm_system");
		swarm.AddComponent<Meteor_Swarm_system>().attack = meteor;
		GameObject.Find("enamys").GetComponent<stage_system>().stage_boss[0].GetComponent<breakon_ufo>().meteor_swarm = swarm;
	}
}

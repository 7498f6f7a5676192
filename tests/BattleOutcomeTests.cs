// Win, lose, pause, infinity and the bonus after a victory.
using UnityEngine;
using Xunit;

public class BattleOutcomeTests
{
	/// <summary>
	/// Loads a battle through Play.Battle with a setup that sets the stage and exactly three mana
	/// potions. The victory test counts on that 3 when it expects 5 afterwards.
	/// </summary>
	static void Battle(int stage)
	{
		Play.Battle(g => { g.now_stage = stage; g.manapotion = 3; });
	}

	// The UFO's HP to 0: after its rows are spawned it falls and the stage ends.
	static victory_system Win()
	{
		// 1e9 damage empties any HP in one call. Run(4) then gives four seconds of simulated time
		// before the popup is read.
		GameObject.Find("UFOsm(Clone)").GetComponent<breakon_ufo>().taken_damage(1e9f);
		EngineHost.Run(4);
		// Reaches the victory popup through the static battle_obj, so it reads whichever battle is
		// currently loaded.
		return battle_system.battle_obj.GetComponent<battle_system>().victory_pop.GetComponent<victory_system>();
	}

	[Fact]
	public void Ufo_down_pays_the_stage_and_next_stage_loads()
	{
		Battle(2);
		int gold = gamest.Instance.gold;
		victory_system victory = Win();
		Assert.True(victory.gameObject.activeSelf);
		// Stage 2 pays 2 × 50 = 100 gold plus the coins picked up during the battle.
		Assert.Equal(gold + 2 * 50 + battle_system.collected_coin, gamest.Instance.gold);
		Assert.Equal(2, gamest.Instance.max_stage);
		// 3 potions from Battle plus 2 for the win gives 5.
		Assert.Equal(5, gamest.Instance.manapotion);
		// The PlayerPrefs checks prove the results were written to storage, not only held on
		// gamest.
		Assert.Equal(2, PlayerPrefs.GetInt("max_stage"));
		Assert.Equal(gamest.Instance.gold, PlayerPrefs.GetInt("gold"));

		// next_stage moves from stage 2 to stage 3 and reloads the battle scene. The Step lets
		// that load happen.
		victory.next_stage();
		EngineHost.Step();
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.Equal(3, gamest.Instance.now_stage);
	}

	[Fact]
	public void Hero_down_opens_lose_and_leaving_pays_the_coins()
	{
		Battle(1);
		// Assert.False on a GameObject uses Unity's bool conversion, so a missing object passes.
		Assert.False(GameObject.Find("lose"));
		Scenes.battle_hero.now_hp = 0;
		EngineHost.Step();
		lose popup = GameObject.Find("lose").GetComponent<lose>();
		// The coins are set after the popup opens, so the 7 is read when the player leaves, and
		// gold rises by exactly 7.
		battle_system.collected_coin = 7;
		int gold = gamest.Instance.gold;
		popup.gocastlefunc();
		EngineHost.Step();
		Assert.Equal(gold + 7, gamest.Instance.gold);
		Assert.Equal("castle", Application.loadedLevelName);
	}

	[Fact]
	public void Escape_pauses_no_resumes_yes_goes_to_castle()
	{
		Battle(1);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		battle_exit pause = GameObject.Find("pause").GetComponent<battle_exit>();
		// The pause window freezes the game with timeScale 0. no() hides the window and restores
		// 1.
		Assert.Equal(0, Time.timeScale);
		pause.no();
		Assert.False(pause.gameObject.activeSelf);
		Assert.Equal(1, Time.timeScale);
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		// A second Escape reopens the same pause window, and yes() leaves for the castle.
		pause.yes();
		EngineHost.Step();
		Assert.Equal("castle", Application.loadedLevelName);
	}

	[Fact]
	public void Infinity_rises_every_10_s_sends_meteors_at_30_s_pays_crystals_and_retries_at_1()
	{
		Play.Castle();
		// Stage 7 is set beforehand to show that entering infinity resets the stage to 1.
		gamest.Instance.now_stage = 7;
		GameObject.Find("infinity").GetComponent<set_able>().infinitygo();
		EngineHost.Step();
		Assert.Equal("infinity", Application.loadedLevelName);
		Assert.Equal(1, gamest.Instance.now_stage);

		hero_control hero = Scenes.battle_hero;
		hero.transform.position = new Vector3(-30, 0, 0);
		// After the 4 s lead-in, 10.5 s more is past the first 10 s step, so stage 1 becomes 2. 20
		// s more adds two steps, reaching 4, and passes the 30 s mark where the meteor system
		// appears.
		EngineHost.Run(4 + 10.5f);
		Assert.Equal(2, gamest.Instance.now_stage);
		EngineHost.Run(20);
		Assert.Equal(4, gamest.Instance.now_stage);
		Assert.NotNull(GameObject.Find("Meteor_Swarm_system(Clone)"));
		// The attacker follows within 1.6 s, with at least one warning marker active.
		EngineHost.Run(1.6f);
		Assert.NotNull(GameObject.Find("Meteor_Swarm_attacker(Clone)"));
		Assert.Contains(GameObject.Find("warning_poss").GetComponent<warning_system>().pos_list, m => m.activeSelf);

		int crystal = gamest.Instance.crystal;
		hero.now_hp = 0;
		EngineHost.Step();
		// Crystals pay 0.1 × time^1.5, truncated. For example, a clock of 36 s gives 36^1.5 = 216,
		// then 21.6, then 21.
		int pay = (int)(0.1f * Mathf.Pow(infinty_remainingtime.time, 1.5f));
		Assert.Equal(crystal + pay, gamest.Instance.crystal);

		// A tapped ad pays the crystals again; a retry starts at stage 1.
		victory_system popup = GameObject.Find("reward").GetComponent<victory_system>();
		// AdTapped makes the ad count as tapped, so the infinity reward pays the same crystals a
		// second time.
		EngineHost.AdTapped = true;
		popup.victory_get_ad_infinity_reward();
		Assert.Equal(crystal + 2 * pay, gamest.Instance.crystal);
		// A retry restarts infinity from stage 1.
		popup.try_stage();
		EngineHost.Step();
		Assert.Equal(1, gamest.Instance.now_stage);
	}

	// The UFO shot down before the 30 s mark: the infinity clock runs on past it, and a 300 s timer there idles.
	[Fact]
	public void Infinity_clock_passes_the_meteor_mark_without_the_ufo()
	{
		Play.Castle();
		GameObject.Find("infinity").GetComponent<set_able>().infinitygo();
		EngineHost.Run(0.04f);
		// The remain_time label is built by hand, a UILabel first and the remain_time component on
		// the same object.
		new GameObject("remain_time").AddComponent<UILabel>().gameObject.AddComponent<remain_time>();
		Scenes.battle_hero.transform.position = new Vector3(-30, 0, 0);
		Win();
		EngineHost.Run(32);
		// Reaching past 30 s shows the clock kept running after the UFO fell.
		Assert.True(infinty_remainingtime.time > 30);
		Play.NoErrors();
	}

	[Fact]
	public void Tapped_victory_ad_pays_the_bonus_and_the_video_adds_10_stars()
	{
		Battle(1);
		victory_system victory = Win();
		// Gold and stars are captured after the win, so only the ad payments are measured.
		int gold = gamest.Instance.gold, stars = gamest.Instance.star_point;
		EngineHost.AdTapped = true;
		victory.victory_get_ad_reward();
		Assert.Contains(EngineHost.Lines, l => l.StartsWith("interstitial ad shown"));
		// The ad bonus is 100 gold plus the battle's collected coins, on top of what the victory
		// already paid.
		Assert.Equal(gold + 100 + battle_system.collected_coin, gamest.Instance.gold);

		victory.victory_get_ad_reward2();
		// The second reward adds 10 stars.
		Assert.Equal(stars + 10, gamest.Instance.star_point);
		// The dismissed video's placement asks for the next one.
		battle_system.battle_obj.GetComponent<tapad_battle>().playadadad();
		Assert.Equal(stars + 20, gamest.Instance.star_point);
	}
}

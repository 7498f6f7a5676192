// Hiring and upgrading units, the party, spells, the smithy, information and the stage choice.
using System;
using UnityEngine;
using Xunit;

public class CastleTests
{
	/// <summary>
	/// Shorthand for the gamest instance that every test here changes.
	/// </summary>
	static gamest G { get { return gamest.Instance; } }

	// Opens a castle window as its menu button would.
	static GameObject Open(string name)
	{
		// Transform.Find also reaches inactive children, which GameObject.Find does not. The step
		// after SetActive lets the window set itself up.
		GameObject w = GameObject.Find("UI Root").transform.Find(name).gameObject;
		w.SetActive(true);
		EngineHost.Step();
		return w;
	}

	// The units' NPC bubble: npc0's talk (the NPCs show once the notice is closed).
	static UILabel Npc()
	{
		// Needs the NPCs active, so tests that read it close the notice first.
		return GameObject.Find("npcs/npc0/npc_talk0").GetComponent<UILabel>();
	}

	static T In<T>(GameObject window, string path)
	{
		// Finds a child by path and returns its component. A wrong path fails with a
		// NullReferenceException.
		return window.transform.Find(path).GetComponent<T>();
	}

	[Fact]
	public void Hire_a_unit_with_gold()
	{
		Play.Title();
		G.gold = 700;
		G.unit_but_list[5] = true;
		// Slot 0 holds unit 5; 99 marks an empty slot.
		G.unit_summon_number = new[] { 5, 99, 99, 99, 99 };
		Play.Load("castle");
		GameObject w = Open("unit_window");
		In<character_list>(w, "character_list").right();
		In<character_list>(w, "character_list").right();
		unit_has has = In<unit_has>(w, "unit_status");
		// Two presses of right from the list's start select unit 2. Hiring it costs 500 (700 →
		// 200), unlocks it, and puts it in the first empty slot, index 1.
		has.unit_get();
		Assert.Equal(200, G.gold);
		Assert.True(G.unit_but_list[2]);
		Assert.Equal(new[] { 5, 2, 99, 99, 99 }, G.unit_summon_number);

		In<character_list>(w, "character_list").right();
		// The next unit costs more than the remaining 200, so nothing changes.
		has.unit_get();
		Assert.Equal(200, G.gold);
		Assert.False(G.unit_but_list[3]);
		Assert.Equal(new[] { 5, 2, 99, 99, 99 }, G.unit_summon_number);
	}

	[Fact]
	public void Unit_upgrades_cost_gold_or_crystal_up_to_their_caps()
	{
		Play.Title();
		G.gold = 1000;
		G.crystal = 600;
		Play.Load("castle");
		GameObject.Find("notice").GetComponent<notice_system>().notice_closed();
		GameObject w = Open("unit_window");
		// One press of right selects unit 1 for all three upgrade rows.
		In<character_list>(w, "character_list").right();
		support_status grade = In<support_status>(w, "unit_status/support_status0");
		support_status skill = In<support_status>(w, "unit_status/support_status1");
		support_status cool = In<support_status>(w, "unit_status/support_status2");

		grade.status_up();
		skill.status_up();
		cool.status_up();
		// Grade and skill cost 20 gold each. Cooldown costs 500 crystals, leaving 100 of 600.
		Assert.Equal(1000 - 20 - 20, G.gold);
		Assert.Equal(100, G.crystal);
		Assert.Equal(1, G.unit_list[1].unit_grade);
		Assert.Equal(1, G.unit_list[1].skill_level);
		Assert.Equal(1, G.unit_list[1].reduce_time);

		// With only 100 crystals the cooldown upgrade fails, and the NPC shows message 10096.
		cool.status_up();
		Assert.Equal(1, G.unit_list[1].reduce_time);
		Assert.Equal(G.lan_list_text_word(10096), Npc().text);

		G.unit_list[1].unit_grade = 200;
		G.unit_list[1].skill_level = 40;
		G.crystal = 10000;
		G.unit_list[1].reduce_time = 10;
		// At the caps (grade 200, skill 40, cooldown 10) nothing is charged, even with 10000
		// crystals, and message 10098 shows.
		grade.status_up();
		skill.status_up();
		cool.status_up();
		Assert.Equal(960, G.gold);
		Assert.Equal(10000, G.crystal);
		Assert.Equal(new[] { 200, 40, 10 }, new[] { G.unit_list[1].unit_grade, G.unit_list[1].skill_level, G.unit_list[1].reduce_time });
		Assert.Equal(G.lan_list_text_word(10098), Npc().text);
	}

	[Fact]
	public void Party_slots()
	{
		Play.Title();
		G.unit_but_list[0] = G.unit_but_list[1] = true;
		G.unit_summon_number = new[] { 0, 1, 99, 99, 99 };
		Play.Load("castle");
		GameObject.Find("unit_party").GetComponent<unit_party>().addon();
		EngineHost.Step();
		GameObject w = GameObject.Find("unit_add");
		Assert.True(w.transform.Find("party_slots/slot0/arrow").gameObject.activeSelf);
		// choice1 picks unit 1, and slot 3 receives it. Its old slot 1 is cleared to 99, so a unit
		// never sits in two slots.
		In<add_popup>(w, "choice1").add_on();
		In<add_button>(w, "party_slots/slot3").in_value(0);
		Assert.Equal(new[] { 0, 99, 99, 1, 99 }, G.unit_summon_number);

		summon_add.number = 99; // nothing chosen
		// Placing "nothing" into slot 0 empties it.
		In<add_button>(w, "party_slots/slot0").in_value(0);
		Assert.Equal(new[] { 99, 99, 99, 1, 99 }, G.unit_summon_number);
	}

	[Fact]
	public void Buy_a_spell_and_upgrade_its_options()
	{
		Play.Title();
		G.gold = 150;
		G.crystal = 250;
		Play.Load("castle");
		GameObject w = Open("magic_window");
		spell_has has = In<spell_has>(w, "spell_status");
		// The first spell costs 100 gold (150 → 50). The next costs more than 50, so that purchase
		// is refused.
		has.spell_get();
		Assert.Equal(50, G.gold);
		Assert.True(G.spell_but_list[0]);
		In<spell_icon_system>(w, "spell_icon").right();
		has.spell_get();
		Assert.Equal(50, G.gold);
		Assert.False(G.spell_but_list[1]);

		In<spell_icon_system>(w, "spell_icon").left();
		magic_system option1 = In<magic_system>(w, "spell_status/magic_system0");
		// One option level costs 100 crystals (250 → 150). The second try fails, leaving level 1.
		option1.status_up();
		option1.status_up();
		Assert.Equal(1, G.spell_list[0].option1);
		Assert.Equal(150, G.crystal);

		G.spell_list[0].option2 = 5;
		G.crystal = 100000;
		// option2 is capped at 5: no level and no charge.
		In<magic_system>(w, "spell_status/magic_system1").status_up();
		Assert.Equal(5, G.spell_list[0].option2);
		Assert.Equal(100000, G.crystal);
	}

	[Fact]
	public void Smithy_upgrade()
	{
		Play.Title();
		// The free-upgrade flag makes the first try cost nothing and is then cleared to 0.
		PlayerPrefs.SetInt("free_upgrade", 1);
		G.crystal = 100000;
		G.hero_equip[2] = 5;
		Play.Load("castle");
		GameObject w = Open("smithy_window");
		equip_item smith = w.GetComponent<equip_item>();
		In<smithy_system>(w, "equip2").butto_move();
		Assert.True(w.transform.Find("forge/item2").gameObject.activeSelf);
		Assert.False(w.transform.Find("forge/item0").gameObject.activeSelf);

		smith.equip_up();
		Assert.Equal(0, PlayerPrefs.GetInt("free_upgrade"));
		Assert.Equal(100000, G.crystal);
		// Level 5 either rises to 6 or falls to 4, and the result is saved as hero_equip2.
		Assert.Contains(G.hero_equip[2], new[] { 4, 6 });
		Assert.Equal(G.hero_equip[2], PlayerPrefs.GetInt("hero_equip2"));
		EngineHost.Step();
		Assert.Equal("+" + G.hero_equip[2], In<UILabel>(w, "equip2/level").text);
		// The label shows "+level", and the success chance reads 50%.
		Assert.Equal("50%", In<UILabel>(w, "chance").text);
		Assert.True(In<Animator>(w, "blacksmith").GetBool("forge"));
		// formatmotion resets the blacksmith's forge flag.
		w.transform.Find("blacksmith").gameObject.SendMessage("formatmotion");
		Assert.False(In<Animator>(w, "blacksmith").GetBool("forge"));

		// Crystals next; with the protection check on, a failure uses a ticket instead of a level.
		In<UIToggle>(w, "protect_check").value = true;
		G.protect_arms = 100;
		for (int i = 0; i < 20; i++)
		{
			int level = G.hero_equip[2], tickets = G.protect_arms, crystal = G.crystal;
			smith.equip_up();
			// Each try costs 100 + level × 100 crystals; level 6 costs 700. With protection on, a
			// try gains a level or spends one ticket, never both.
			Assert.Equal(crystal - (100 + level * 100), G.crystal);
			Assert.True(G.hero_equip[2] == level + 1 && G.protect_arms == tickets || G.hero_equip[2] == level && G.protect_arms == tickets - 1);
		}
		G.crystal = 50;
		int before = G.hero_equip[2];
		// 50 crystals is below even the level-0 cost of 100, so nothing happens.
		smith.equip_up();
		Assert.Equal(before, G.hero_equip[2]);
		Assert.Equal(50, G.crystal);
	}

	[Fact]
	public void Information_labels()
	{
		Play.Title();
		G.hero_status = new[] { 2, 1, 0, 3 };
		G.hero_equip[0] = 10;
		G.unit_list[1].unit_grade = 4;
		Play.Load("castle");
		GameObject.Find("notice").GetComponent<notice_system>().notice_closed();
		GameObject hero = Open("hero_window");
		Assert.Equal("STR : 3", In<UILabel>(hero, "str").text);
		Assert.Equal("VIT : 4", In<UILabel>(hero, "vit").text);
		Assert.Equal("Defence 0%", In<UILabel>(hero, "defance").text);
		// Equipment level 10 adds 10%. For example, if unit_strong[1] is 1.5, the label shows
		// (int)(80 × 1.5 × 1.1) = 132.
		Assert.Equal(string.Format(G.lan_list_text_word(10075), (int)(80 * G.unit_strong[1] * (1 + 10 * 0.01f))), In<UILabel>(hero, "attack").text);

		GameObject w = Open("unit_window");
		In<character_list>(w, "character_list").right();
		In<character_form>(w, "character_form").reset_form();
		EngineHost.Step();
		Assert.Equal(G.lan_list_text_word(10084), In<UILabel>(w, "character_name").text);
		// Unit 1 at grade 4 uses unit_strong[4], shows the second form and hides the first.
		Assert.Equal(string.Format(G.lan_list_text_word(10075), (int)(50f * G.unit_strong[4])), In<UILabel>(w, "unit_status/status0").text);
		Assert.True(w.transform.Find("character_form/form1").gameObject.activeSelf);
		Assert.False(w.transform.Find("character_form/form0").gameObject.activeSelf);
		// Pressing info makes the NPC show message 10328.
		UICamera.Notify(w.transform.Find("info").gameObject, "OnPress", true);
		EngineHost.Step();
		Assert.Equal(G.lan_list_text_word(10328), Npc().text);
	}

	[Fact]
	public void Stage_choice_starts_the_battle()
	{
		Play.Title();
		G.max_stage = 12;
		Play.Load("castle");
		GameObject w = Open("stage_window");
		// Opening the stage window selects max_stage + 1, which is 13.
		Assert.Equal(13, G.now_stage);
		stage_select_button.stage_phase = 0;
		In<stage_infomation>(w, "info_table").send_next();
		EngineHost.Step();
		// After send_next from phase 0, the stage1 button picks 11. stage4 would be 14, beyond 13,
		// so it is ignored.
		In<stage_select_button>(w, "stage_map/stage1").send_number();
		Assert.Equal(11, G.now_stage);
		In<stage_select_button>(w, "stage_map/stage4").send_number();
		Assert.Equal(11, G.now_stage);

		In<start_stage>(w, "start_stage").select_mesage();
		GameObject popup = GameObject.Find("stage_select");
		// The confirm popup shows the chosen stage, and yes() starts that battle.
		Assert.Equal("11", In<UILabel>(popup, "main/title").text);
		popup.GetComponent<stage_select>().yes();
		EngineHost.Step();
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.Equal(11, G.now_stage);

		// The world map: worlds of 20 stages, shown up to max_stage / 20, with stages up to max_stage + 1.
		G.max_stage = 25;
		Play.Load("castle");
		w = Open("world_map");
		Assert.False(w.transform.Find("world2").gameObject.activeSelf);
		In<call_map_detail>(w, "world1").send_world_type();
		EngineHost.Step();
		Transform grid = w.transform.Find("stage_board/scroll/grid");
		// World 1 lists stages 21 through max_stage + 1 = 26, which is 6 tiles, and preselects 26.
		Assert.Equal(6, grid.childCount);
		Assert.Equal(26, G.now_stage);
		// Tile names are one below the stage they select: stage_022 picks 23.
		grid.Find("stage_022").GetComponent<stage_temp>().selected_stage();
		Assert.Equal(23, G.now_stage);
		EngineHost.Step(); // the chosen tile is lit, the others greyed
		Assert.Equal(Color.white, grid.Find("stage_022").GetComponent<UISprite>().color);
		Assert.NotEqual(Color.white, grid.Find("stage_025").GetComponent<UISprite>().color);

		w.transform.Find("stage_board").GetComponent<stage_select_window>().gostage();
		EngineHost.Step();
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.Equal(23, G.now_stage);
	}
}

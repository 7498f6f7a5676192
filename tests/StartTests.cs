// The start, from the logo through the title into the castle; language choice; save and load.
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>
	/// The logo switches to the title between 1.9 and 2.1 seconds, so 2.1 seconds always ends on
	/// the title.
	/// </summary>
	static void ToTitle()
	{
		Play.Load("obnenia_logo");
		EngineHost.Run(2.1f);
	}

	[Fact]
	public void Logo_loads_the_language_then_the_title()
	{
		Play.Fresh();
		Play.Load("obnenia_logo");
		// A fresh data folder on the default system language is saved as ENGLISH on the logo's
		// first load.
		Assert.Equal("ENGLISH", PlayerPrefs.GetString("language_type"));
		Assert.Equal("English", gamest.Instance.lan_list_text_word(10343));
		EngineHost.Run(1.9f);
		Assert.Equal("obnenia_logo", Application.loadedLevelName);
		EngineHost.Run(0.2f);
		Assert.Equal("title", Application.loadedLevelName);

		// A first start on a traditional Chinese system.
		Play.Fresh();
		// The system language must be set before the logo loads, because the logo picks the
		// language from it only on a first start.
		EngineHost.Language = SystemLanguage.ChineseTraditional;
		Play.Load("obnenia_logo");
		Assert.Equal("TRADITIONAL CHINESE", PlayerPrefs.GetString("language_type"));
	}

	[Fact]
	public void First_run_values_daily_counters_and_tap_to_castle()
	{
		Play.Fresh();
		// An old before_time and zeroed counters make the title treat this start as a new day, so
		// it refills them to 3 and 19.
		PlayerPrefs.SetString("before_time", "2000,1,1");
		PlayerPrefs.SetInt("free_upgrade", 0);
		PlayerPrefs.SetInt("free_magic_get", 0);
		ToTitle();
		gamest g = gamest.Instance;
		Assert.Equal(new[] { 5000, 500, 100 }, new[] { g.gold, g.crystal, g.manapotion });
		Assert.Equal(5000, PlayerPrefs.GetInt("gold"));
		Assert.Equal(new[] { 99, 99, 99, 99, 99 }, g.unit_summon_number);
		Assert.Equal(3, PlayerPrefs.GetInt("free_upgrade"));
		Assert.Equal(19, PlayerPrefs.GetInt("free_magic_get"));
		GameObject.Find("title_system").GetComponent<title_system>().go_castle();
		EngineHost.Run(1.1f);
		Assert.Equal("castle", Application.loadedLevelName);
		EngineHost.Run(1f);
		Assert.DoesNotContain(EngineHost.Lines, l => l.Contains("Exception"));
	}

	[Fact]
	public void Chosen_language_shows_after_the_restart()
	{
		Play.Fresh();
		ToTitle();
		langyage_box box = GameObject.Find("UI Root").transform.Find("language_box").GetComponent<langyage_box>();
		// Choosing entry 1 and confirming restarts the game at the logo after one step. The saved
		// language is KOREAN once the title is reached again.
		box.Country(1);
		box.language_select();
		EngineHost.Step();
		Assert.Equal("obnenia_logo", Application.loadedLevelName);
		EngineHost.Run(2.1f);
		Assert.Equal("KOREAN", PlayerPrefs.GetString("language_type"));
		box = GameObject.Find("UI Root").transform.Find("language_box").GetComponent<langyage_box>();
		box.gameObject.SetActive(true);
		Assert.Equal("한국어", box.templabel.text);
	}

	[Fact]
	public void Autosave_then_a_new_run_loads_the_progress()
	{
		Play.Fresh();
		ToTitle();
		gamest g = gamest.Instance;
		g.gold = 1234;
		g.crystal = 77;
		g.max_stage = 12;
		g.unit_but_list[3] = true;
		g.unit_list[3].unit_grade = 5;
		g.unit_summon_number[0] = 3;
		g.spell_but_list[2] = true;
		g.spell_list[2].option1 = 4;
		g.mine_floor[0] = true;
		g.mine_floor_woker[0] = 2;
		GameObject.Find("title_system").GetComponent<title_system>().go_castle();
		// The run covers the load into the castle, during which the progress set above is
		// autosaved.
		EngineHost.Run(2.2f);

		// NewRun keeps the data folder but drops the game state, so the title loads everything
		// back from the saved values.
		Play.NewRun();
		Play.Load("title");
		g = gamest.Instance;
		Assert.Equal(new[] { 1234, 77, 12, 5, 3, 4, 2 }, new[] { g.gold, g.crystal, g.max_stage, g.unit_list[3].unit_grade, g.unit_summon_number[0], g.spell_list[2].option1, g.mine_floor_woker[0] });
		Assert.True(g.unit_but_list[3] && g.spell_but_list[2] && g.mine_floor[0]);
	}
}

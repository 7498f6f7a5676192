// Tutorial and talk, the castle camera and mine view, the back key, the remembered toggles.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CastleFlowTests
{
	static void Back()
	{
		// One Escape press plus one step so the back handler runs.
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
	}

	static Touch Moved(float x, float dx, float dy = 0)
	{
		// A touch in the Moved phase at height 100. Its previous position is position − delta,
		// which the pinch cases depend on.
		return new Touch { phase = TouchPhase.Moved, position = new Vector2(x, 100), deltaPosition = new Vector2(dx, dy) };
	}

	[Fact]
	public void Tutorial_lines_skip_to_the_battle_notice_and_tips()
	{
		// Fixing the seed keeps the random tip order repeatable.
		Random.InitState(1);
		Play.Castle();
		notice_system notice = GameObject.Find("notice").GetComponent<notice_system>();
		GameObject npcs = notice.npcs;
		// The NPCs stay hidden while the notice is up. Closing it shows them and removes the
		// notice.
		Assert.False(npcs.activeSelf);
		notice.notice_closed();
		Assert.True(npcs.activeSelf);
		Assert.Null(GameObject.Find("notice"));

		// Within 0.3 s the talk opens and hides the NPCs again.
		EngineHost.Run(0.3f);
		GameObject talk = GameObject.Find("comment");
		comment_system lines = talk.GetComponent<comment_system>();
		Assert.False(npcs.activeSelf);
		string first = lines.npc_label.text;
		// The first click replaces the NPC line and leaves the hero line empty. The second fills
		// the hero line.
		UICamera.Notify(talk, "OnClick", null);
		Assert.NotEqual(first, lines.npc_label.text);
		Assert.Equal("", lines.hero_label.text);
		UICamera.Notify(talk, "OnClick", null);
		Assert.NotEqual("", lines.hero_label.text);

		UILabel tip = GameObject.Find("tips").GetComponent<UILabel>();
		var seen = new HashSet<string> { tip.text };
		// Two 4 s waits must show at least two different tips.
		for (int i = 0; i < 2; i++) { EngineHost.Run(4f); seen.Add(tip.text); }
		Assert.True(seen.Count > 1);
		Play.NoErrors();

		// Skipping jumps to the stage 1 battle, whose event comment already has NPC text.
		GameObject.Find("skip").GetComponent<skip_event>().eventskip();
		EngineHost.Run(0.5f);
		Assert.Equal("battle", Application.loadedLevelName);
		Assert.Equal(1, gamest.Instance.now_stage);
		Assert.NotEqual("", GameObject.Find("battle_event_list").GetComponentInChildren<battle_comment>().npc_label.text);
		Play.NoErrors();
	}

	[Fact]
	public void Drag_and_pinch_move_the_camera_within_bounds_and_the_mine_view()
	{
		Play.Castle();
		Camera cam = Camera.main;
		// Both fingers start at x 200 (position − delta) and end 200 apart. Spreading zooms in to
		// the minimum size 0.1.
		EngineHost.SetTouches(Moved(100, -100), Moved(300, 100));
		EngineHost.Step();
		Assert.Equal(0.1f, cam.orthographicSize, 3);
		// The fingers go from 200 apart to 100 apart. Pinching zooms out to the maximum size 1.
		EngineHost.SetTouches(Moved(150, 50), Moved(250, -50));
		EngineHost.Step();
		Assert.Equal(1f, cam.orthographicSize, 3);
		EngineHost.SetTouches(Moved(100, -100), Moved(300, 100));
		EngineHost.Step();
		// At size 0.1 a huge drag is clamped. The x limit is 1.8 minus the view's half-width 0.1 ×
		// aspect, and y stops at ±0.9. The camera moves opposite to the finger.
		EngineHost.SetTouches(Moved(100, -9000, -9000));
		EngineHost.Step();
		Assert.Equal(new Vector2(1.8f - 0.1f * cam.aspect, 0.9f), (Vector2)cam.transform.position);
		EngineHost.SetTouches(Moved(100, 9000, 9000));
		EngineHost.Step();
		Assert.Equal(new Vector2(-1.8f + 0.1f * cam.aspect, -0.9f), (Vector2)cam.transform.position);

		mine_system mine = GameObject.Find("mine_system").GetComponent<mine_system>();
		Transform ui_camera = GameObject.Find("UI Root/Camera").transform;
		// The mine view slides the UI camera to y −1200 within about a second, and time keeps
		// running at scale 1.
		mine.gomine();
		EngineHost.Run(1.1f);
		Assert.Equal(-1200f, ui_camera.localPosition.y);
		Assert.Equal(1f, Time.timeScale);
		mine.gocastle();
		EngineHost.Run(1.1f);
		Assert.Equal(0f, ui_camera.localPosition.y);
		Play.NoErrors();
	}

	[Fact]
	public void Back_key_closes_the_open_window_else_shows_the_exit_popup()
	{
		Play.Castle();
		GameObject control = Camera.main.GetComponent<Android_quit_macro>().control_windows[1];
		set_able window = control.GetComponent<set_able>();
		window.object_off();
		// After this setup, one Back hides the window's temp2 part and shows temp again.
		control.GetComponent<set_castle>().castle_option_set();
		Back();
		Assert.False(window.temp2.activeSelf);
		Assert.True(window.temp.activeSelf);

		// In the mine view, with a window open: back to the castle view, every window closed.
		GameObject.Find("mine_system").GetComponent<mine_system>().gomine();
		set_able menus = GameObject.Find("control_window7").GetComponent<set_able>();
		menus.object_off();
		window.object_off();
		EngineHost.Run(1.1f);
		// In the mine view, one Back closes both open windows. Within 2.3 s the UI camera returns
		// to the castle at y 0, and the exit status stays 0.
		Back();
		Assert.False(window.temp2.activeSelf);
		Assert.False(menus.temp2.activeSelf);
		EngineHost.Run(2.3f);
		Assert.Equal(0f, GameObject.Find("UI Root/Camera").transform.localPosition.y);
		Assert.Equal(0, Android_quit_macro.exit_status);

		// With nothing open, Back shows the exit popup and the NPCs are gone.
		Back();
		Assert.NotNull(GameObject.Find("popup_exit"));
		Assert.Null(GameObject.Find("npcs"));
		Play.NoErrors();
	}

	[Fact]
	public void Toggles_are_kept_and_restored_on_the_next_load()
	{
		// Starts from empty storage and loads the logo, the title, then the stage 1 battle, in
		// that order.
		Play.Fresh();
		Play.Load("obnenia_logo");
		Play.Load("title");
		gamest.Instance.now_stage = 1;
		Play.Load("battle");
		ballte_sound music = GameObject.Find("bgm").GetComponent<ballte_sound>();
		// Music off is stored as "off" under bgsound and shown with the soundx sprite.
		music.sound_onoff();
		Assert.Equal("off", PlayerPrefs.GetString("bgsound"));
		Assert.Equal("soundx", music.GetComponent<UIButton>().normalSprite);
		GameObject.Find("effect_sound").GetComponent<effect_sound>().sound_onoff();
		Transform dpad = GameObject.Find("Main Camera").transform.Find("dpad");
		// By default the joy1 arrows show and joy2 is hidden.
		Assert.True(dpad.Find("joy1").gameObject.activeSelf && !dpad.Find("joy2").gameObject.activeSelf);
		foreach (string name in new[] { "select_pad", "arrow_option", "auto_summon" })
			UICamera.Notify(GameObject.Find(name), "OnClick", null);
		EngineHost.Run(1.1f);

		// A new run repeats the load order. Every assertion after this checks a value restored
		// from storage.
		Play.NewRun();
		Play.Load("obnenia_logo");
		Play.Load("title");
		gamest.Instance.now_stage = 1;
		Play.Load("battle");
		Assert.Equal(0f, GameObject.Find("bgm").GetComponent<AudioSource>().volume);
		Assert.Equal("soundx", GameObject.Find("bgm").GetComponent<UIButton>().normalSprite);
		Assert.Equal("soundefectx", GameObject.Find("effect_sound").GetComponent<UIButton>().normalSprite);
		// select_pad off means the d-pad is used and the key pad is hidden.
		Assert.False(GameObject.Find("select_pad").GetComponent<UIToggle>().value);
		Assert.NotNull(GameObject.Find("dpad"));
		Assert.False(Scenes.battle_pad.activeSelf);
		// arrow_option off swaps joy1 for joy2.
		Assert.False(GameObject.Find("arrow_option").GetComponent<UIToggle>().value);
		Assert.False(GameObject.Find("joy1"));
		Assert.True(GameObject.Find("joy2"));
		Assert.True(GameObject.Find("auto_summon").GetComponent<UIToggle>().value);
		Play.NoErrors();
	}
}

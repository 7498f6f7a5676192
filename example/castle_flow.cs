// The castle's tutorial and talk, camera, back key and toggles: the music button "bgm" (ballte_sound), "tips", the
// patch notice "notice" (it hides the NPCs until closed), the tutorial root "event_list" (closed until event_system
// opens it: the talk "comment" with comment_system, its portraits and the 21 arrows, the skip button "skip"),
// camera_zoom and Android_quit_macro on the Main Camera (orthographic size 1), "mine_system" tweening the NGUI
// camera, the exit popup "popup_exit" and the menu bar "castle_menu". Built after the other castle parts, since the
// back key's control windows are their windows, each given what Android_quit_macro calls on it and the exit status
// its menu button marks: [0] the stage popup stage_select (1: "no"), [1] unit_window (2), [2] the party unit_add
// over it (3, then 2), [3] smithy_window (6; set_disable), [4] hero_window, from which the smithy opens (4: both
// close), [5] shop_window (5; set_disable), [6] mine_system, [7] control_window7, which switches the menu bar to
// the mine menu "mine_menu" (marking 7 when shown) and closes every window with exit_button. Its mine is mine_view.
// "infinity" is the infinity button (set_able.infinitygo).
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleFlow()
	{
		FlowMusic();
		new GameObject("tips").AddComponent<UILabel>().gameObject.AddComponent<tips>();
		GameObject notice = new GameObject("notice");
		notice_system ns = notice.AddComponent<notice_system>();
		ns.version = Label(notice, "version");
		ns.notice_sub = Label(notice, "notice_sub");
		ns.npcs = castle_npcs;

		GameObject root = new GameObject("event_list");
		GameObject panel = Child(root, "event_panel");
		comment_system talk_system = Child(panel, "comment").AddComponent<comment_system>();
		talk_system.npcs = castle_npcs;
		talk_system.npc = Child(panel, "secretary");
		talk_system.hero = Child(panel, "hero");
		talk_system.npc_label = Label(talk_system.npc, "npc_label");
		talk_system.hero_label = Label(talk_system.hero, "hero_label");
		talk_system.npc_mouth = talk_system.npc.AddComponent<Animator>();
		talk_system.hero_mouth = talk_system.hero.AddComponent<Animator>();
		talk_system.arrow_list = new GameObject[21];
		for (int i = 0; i < 21; i++) (talk_system.arrow_list[i] = Child(root, "arrow" + i)).SetActive(false);
		Child(panel, "skip").AddComponent<skip_event>();
		root.SetActive(false);
		new GameObject("event_system").AddComponent<event_system>().envent_list = root;

		castle_camera.GetComponent<Camera>().orthographicSize = 1;
		castle_camera.AddComponent<camera_zoom>();
		Android_quit_macro quit = castle_camera.AddComponent<Android_quit_macro>();
		quit.npcs = castle_npcs;
		quit.mine = castle_ui.transform.Find("mine_view").gameObject;
		quit.popup_exit = Child(castle_ui, "popup_exit");
		quit.popup_exit.SetActive(false);

		GameObject ui_camera = castle_ui.transform.Find("Camera").gameObject;
		ui_camera.AddComponent<TweenPosition>().enabled = false;
		GameObject bar = Child(castle_ui, "castle_menu");
		Transform ui = castle_ui.transform, mine = quit.mine.transform;
		GameObject[] windows = quit.control_windows = new[] { ui.Find("stage_select").gameObject, ui.Find("unit_window").gameObject,
			ui.Find("unit_add").gameObject, ui.Find("smithy_window").gameObject, ui.Find("hero_window").gameObject,
			GameObject.Find("shop/shop_window"), Child(castle_ui, "mine_system"), Child(castle_ui, "control_window7") };
		int[] status = { 1, 2, 3, 6, 4, 5 };
		for (int k = 0; k < 6; k++)
		{
			if (k == 2) windows[k].AddComponent<change_exit_option>().number = status[k];
			else windows[k].AddComponent<set_castle>().castle_option = status[k];
			if (k == 0 || k == 5) continue;
			set_able able = windows[k].AddComponent<set_able>();
			able.temp = k == 2 ? windows[1] : bar;
			able.temp2 = windows[k];
			able.temp3 = bar;
		}
		windows[6].AddComponent<mine_system>().nguicamera_obj = ui_camera;
		Child(castle_ui, "infinity").AddComponent<set_able>();
		set_able menus = windows[7].AddComponent<set_able>();
		menus.temp = menus.temp3 = bar;
		menus.temp2 = Child(windows[7], "mine_menu");
		menus.temp2.SetActive(false);
		menus.temp2.AddComponent<set_exit_number>().ex_number = 7;
		windows[7].AddComponent<exit_button>().menus = new[] { windows[0], windows[1], windows[2], windows[3], windows[4], windows[5],
			mine.Find("mine_window").gameObject, mine.Find("mine_upgrade_window").gameObject, mine.Find("mine_status_window").gameObject };
	}

	// The music: its AudioSource and the button that turns it on or off (the battle's too).
	static void FlowMusic()
	{
		GameObject music = new GameObject("bgm");
		music.AddComponent<AudioSource>();
		music.AddComponent<UIButton>();
		music.AddComponent<ballte_sound>();
	}
}

// The castle's tutorial and talk, camera, back key and toggles: the music button "bgm" (ballte_sound), the NPCs
// under "npcs" (npc0..npc5 pace with npc_move; their talk labels npc_talk0..5 carry npc_commant_system 0..5),
// "tips", the patch notice "notice", the tutorial root "event_list" (closed until event_system opens it: the
// talk "comment" with comment_system, its portraits and the 21 arrows, the skip button "skip"), camera_zoom and
// Android_quit_macro on the Main Camera (orthographic size 1), "mine_system" tweening the NGUI camera, the
// exit popup "popup_exit" and the back key's control windows control_window0..7: each a set_able over the menu
// bar "castle_menu" whose window "window<k>" is closed and whose set_castle marks the status that closes it;
// [2] holds a window over [1], [6] is mine_system, [7] switches to the mine menu "mine_menu" (it marks 7 when
// shown) and closes every window with exit_button; the back key's [0] is the stage popup, which answers "no".
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleFlow()
	{
		FlowMusic();
		GameObject npcs = new GameObject("npcs");
		for (int i = 0; i < 6; i++)
		{
			GameObject npc = FlowChild(npcs, "npc" + i);
			npc.AddComponent<npc_move>().max_move = 0.01f;
			GameObject talk = FlowChild(npc, "npc_talk" + i);
			talk.AddComponent<UILabel>();
			talk.AddComponent<npc_commant_system>().number = i;
		}
		new GameObject("tips").AddComponent<UILabel>().gameObject.AddComponent<tips>();
		GameObject notice = new GameObject("notice");
		notice_system ns = notice.AddComponent<notice_system>();
		ns.version = FlowChild(notice, "version").AddComponent<UILabel>();
		ns.notice_sub = FlowChild(notice, "notice_sub").AddComponent<UILabel>();
		ns.npcs = npcs;

		GameObject root = new GameObject("event_list");
		GameObject panel = FlowChild(root, "event_panel");
		comment_system talk_system = FlowChild(panel, "comment").AddComponent<comment_system>();
		talk_system.npcs = npcs;
		talk_system.npc = FlowChild(panel, "secretary");
		talk_system.hero = FlowChild(panel, "hero");
		talk_system.npc_label = FlowChild(talk_system.npc, "npc_label").AddComponent<UILabel>();
		talk_system.hero_label = FlowChild(talk_system.hero, "hero_label").AddComponent<UILabel>();
		talk_system.npc_mouth = talk_system.npc.AddComponent<Animator>();
		talk_system.hero_mouth = talk_system.hero.AddComponent<Animator>();
		talk_system.arrow_list = FlowArrows(root, 21);
		FlowChild(panel, "skip").AddComponent<skip_event>();
		root.SetActive(false);
		new GameObject("event_system").AddComponent<event_system>().envent_list = root;

		castle_camera.GetComponent<Camera>().orthographicSize = 1;
		castle_camera.AddComponent<camera_zoom>();
		Android_quit_macro quit = castle_camera.AddComponent<Android_quit_macro>();
		quit.npcs = npcs;
		quit.popup_exit = FlowChild(castle_ui, "popup_exit");
		quit.popup_exit.SetActive(false);

		GameObject ui_camera = castle_ui.transform.Find("Camera").gameObject;
		ui_camera.AddComponent<TweenPosition>().enabled = false;
		GameObject bar = FlowChild(castle_ui, "castle_menu");
		GameObject[] windows = quit.control_windows = new GameObject[8];
		int[] status = { 1, 2, 3, 6, 4, 5 };
		for (int k = 0; k < 8; k++)
		{
			windows[k] = FlowChild(castle_ui, "control_window" + k);
			if (k == 6) continue;
			set_able able = windows[k].AddComponent<set_able>();
			able.temp = able.temp3 = bar;
			able.temp2 = FlowChild(windows[k], k == 7 ? "mine_menu" : "window" + k);
			able.temp2.SetActive(false);
			if (k == 2) windows[k].AddComponent<change_exit_option>().number = status[k];
			else if (k < 6) windows[k].AddComponent<set_castle>().castle_option = status[k];
		}
		windows[3].AddComponent<set_disable>();
		windows[5].AddComponent<set_disable>();
		windows[6].name = "mine_system";
		windows[6].AddComponent<mine_system>().nguicamera_obj = ui_camera;
		windows[7].GetComponent<set_able>().temp2.AddComponent<set_exit_number>().ex_number = 7;
		exit_button exit = windows[7].AddComponent<exit_button>();
		exit.menus = new GameObject[6];
		for (int k = 0; k < 6; k++) exit.menus[k] = windows[k].GetComponent<set_able>().temp2;
		windows[0] = castle_ui.transform.Find("stage_select").gameObject;
	}

	// The music: its AudioSource and the button that turns it on or off.
	static void FlowMusic()
	{
		GameObject music = new GameObject("bgm");
		music.AddComponent<AudioSource>();
		music.AddComponent<UIButton>();
		music.AddComponent<ballte_sound>();
	}

	static GameObject[] FlowArrows(GameObject parent, int n)
	{
		GameObject[] arrows = new GameObject[n];
		for (int i = 0; i < n; i++)
		{
			arrows[i] = FlowChild(parent, "arrow" + i);
			arrows[i].SetActive(false);
		}
		return arrows;
	}

	static GameObject FlowChild(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}

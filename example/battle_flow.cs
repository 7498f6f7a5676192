// The battle's tutorial and toggles: the tutorial root "battle_event_list" (closed until battle_event opens it:
// the talk "comment" with battle_comment and its portraits, the skip button "skip", and "destroyall"
// that both close), the stage story "sinario", the music button "bgm" (ballte_sound), the pad layout toggle
// "select_pad" (pads: the d-pad "dpad", the key pad of the player side) and the joystick layout toggle
// "arrow_option" (joys: dpad's joy1, joy2). The effect sound and the auto summon toggle are the player side's.
using UnityEngine;

public static partial class Scenes
{
	static partial void BattleFlow()
	{
		GameObject root = new GameObject("battle_event_list");
		GameObject panel = Child(root, "event_panel");
		battle_comment talk = Child(panel, "comment").AddComponent<battle_comment>();
		talk.npc = Child(panel, "secretary");
		talk.hero = Child(panel, "hero");
		talk.npc_label = Label(talk.npc, "npc_label");
		talk.hero_label = Label(talk.hero, "hero_label");
		talk.npc_mouth = talk.npc.AddComponent<Animator>();
		talk.hero_mouth = talk.hero.AddComponent<Animator>();
		talk.destory = new GameObject("destroyall");
		talk.destory.SetActive(false);
		Child(panel, "skip").AddComponent<skip_event>().destroyall = talk.destory;
		root.SetActive(false);
		new GameObject("battle_event").AddComponent<battle_event>().event_list = root;

		new GameObject("sinario").AddComponent<UILabel>().gameObject.AddComponent<sinario>();
		FlowMusic();
		GameObject dpad = new GameObject("dpad");
		GameObject pad_toggle = new GameObject("select_pad");
		pad_toggle.AddComponent<UIToggle>();
		pad_toggle.AddComponent<select_pad>().pads = new[] { dpad, battle_pad };
		GameObject joy_toggle = new GameObject("arrow_option");
		joy_toggle.AddComponent<UIToggle>();
		joy_toggle.AddComponent<arrow_option>().joys = new[] { Child(dpad, "joy1"), Child(dpad, "joy2") };
	}
}

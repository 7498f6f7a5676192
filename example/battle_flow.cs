// The battle's tutorial and toggles: the tutorial root "battle_event_list" (closed until battle_event opens it:
// the talk "comment" with battle_comment and its portraits, the skip button "skip", and "destroyall"
// that both close), the stage story "sinario", the music button "bgm" (ballte_sound), the pad layout toggle
// "select_pad" (pads: the d-pad "dpad", the key pad of the player side) and the joystick layout toggle
// "arrow_option" (joys: dpad's joy1, joy2, each with a knob), both calling their script on change. The effect
// sound and the auto summon toggle are the player side's.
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
		// The d-pad stays on the screen (under the camera): a knob under each layout, and the attack button.
		GameObject dpad = Child(GameObject.Find("Main Camera"), "dpad");
		GameObject[] joys = { Child(dpad, "joy1"), Child(dpad, "joy2") };
		foreach (GameObject joy in joys) Child(joy, "knob").AddComponent<self_joystick>();
		GameObject attack = Child(dpad, "attack");
		attack.AddComponent<UISprite>();
		attack.AddComponent<attack_button>().temp_obj = battle_hero.gameObject;
		// Each toggle's script starts before the toggle, which then calls it once (onChange).
		GameObject pad_toggle = new GameObject("select_pad");
		select_pad pads = pad_toggle.AddComponent<select_pad>();
		pads.pads = new[] { dpad, battle_pad };
		pad_toggle.AddComponent<UIToggle>().onChange.Add(new EventDelegate(pads, "changepad"));
		GameObject joy_toggle = new GameObject("arrow_option");
		arrow_option layouts = joy_toggle.AddComponent<arrow_option>();
		layouts.joys = joys;
		joy_toggle.AddComponent<UIToggle>().onChange.Add(new EventDelegate(layouts, "change_joy"));
	}
}

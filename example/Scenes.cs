// The scene builders of the example host: the objects of each scene that its scripts find or are wired to.
// One part per area, in the files beside this one.
using UnityEngine;

public static partial class Scenes
{
	public static void Build(string name)
	{
		switch (name)
		{
			case "obnenia_logo": Logo(); break;
			case "title": Title(); break;
			// CastleFlow last: its back key closes the windows the others build.
			case "castle": CastleBase(); CastleUnits(); CastleShop(); CastleMine(); CastleFlow(); break;
			case "battle":
			case "infinity": BattlePlayer(); BattleEnemy(); BattleFlow(); BattleOutcomes(); break;
			case "minebattle": MineBattle(); break;
		}
	}

	static partial void Logo();
	static partial void Title();
	static partial void CastleBase();     // the shared objects the castle needs to load, and its NPCs
	static partial void CastleUnits();    // units, party, spells, smithy, information, stage choice
	static partial void CastleFlow();     // tutorial, talk, camera, back key, toggles
	static partial void CastleShop();     // shop and services
	static partial void CastleMine();     // the mine's castle objects
	static partial void BattlePlayer();   // hero, units, spells, battlefield
	static partial void BattleEnemy();    // UFO, waves, enemies, coins
	static partial void BattleOutcomes(); // win, lose, pause, infinity, bonus
	static partial void BattleFlow();     // battle tutorial and toggles
	static partial void MineBattle();

	// A new object named name under parent.
	static GameObject Child(GameObject parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UILabel>();
	}

	// "UI Root" with its event camera "Camera".
	static GameObject UiRoot()
	{
		GameObject ui = new GameObject("UI Root");
		GameObject cam = Child(ui, "Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		return ui;
	}

	static GameObject MainCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		return cam;
	}

	// The effect sound player and its on/off button, whose object the scripts play clips on.
	static void EffectSound(GameObject ui)
	{
		GameObject effect = Child(ui, "effect_sound");
		effect.AddComponent<AudioSource>();
		effect.AddComponent<UIButton>();
		effect.AddComponent<effect_sound>().audio_list = new AudioClip[21];
	}
}

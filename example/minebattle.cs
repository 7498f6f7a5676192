// The mine battle: the boss timer (boss_time), the hero, the boss (Dungeon_hero) that the tap zone
// (attack_zone) hits, the clear and lose windows, and the pause popup behind the back key.
using UnityEngine;

public static partial class Scenes
{
	static partial void MineBattle()
	{
		MainCamera();
		GameObject ui = UiRoot();
		EffectSound(ui);

		GameObject clear = Child(ui, "dungeon_claer_window");
		clear.AddComponent<dungeon_claer_window>().reward = Label(clear, "reward");
		clear.SetActive(false);

		GameObject lose = Child(ui, "mine_lose");
		lose.AddComponent<mine_lose>();
		lose.SetActive(false);

		GameObject exit = Child(ui, "mine_battle_exit");
		exit.AddComponent<mine_battle_exit>();
		exit.SetActive(false);
		Child(ui, "back_button").AddComponent<battle_back_button>().temp_obj = new GameObject[] { exit, lose, clear };

		GameObject timer = Label(ui, "boss_time").gameObject;
		boss_time t = timer.AddComponent<boss_time>();
		t.lose_window = lose;
		t.time_progbar = Child(timer, "time_progbar").AddComponent<UIProgressBar>();

		GameObject label = EngineHost.Prefab("dungeon_damage");
		label.AddComponent<UILabel>();
		label.AddComponent<dungeon_damage_viwer>();

		GameObject boss = new GameObject("boss");
		Dungeon_hero b = boss.AddComponent<Dungeon_hero>();
		b.clear_window = clear;
		b.damage_label = label;

		GameObject hero = new GameObject("hero");
		hero.AddComponent<Animator>();

		attack_zone zone = Child(ui, "attack_zone").AddComponent<attack_zone>();
		zone.hero = hero;
		zone.boss = boss;
		zone.timeboard = Label(zone.gameObject, "timeboard");
	}
}

// The mine battle: the boss timer (boss_time), the hero, the boss (Dungeon_hero) that the tap zone
// (attack_zone) hits, the clear and lose windows, and the pause popup behind the back key.
using UnityEngine;

public static partial class Scenes
{
	static partial void MineBattle()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		GameObject ui = UiRoot();

		GameObject effect = MineObject(ui, "effect_sound");
		effect.AddComponent<AudioSource>();
		effect.AddComponent<UIButton>();
		effect.AddComponent<effect_sound>().audio_list = new AudioClip[21];

		GameObject clear = MineObject(ui, "dungeon_claer_window");
		clear.AddComponent<dungeon_claer_window>().reward = MineLabel(clear, "reward");
		clear.SetActive(false);

		GameObject lose = MineObject(ui, "mine_lose");
		lose.AddComponent<mine_lose>();
		lose.SetActive(false);

		GameObject exit = MineObject(ui, "mine_battle_exit");
		exit.AddComponent<mine_battle_exit>();
		exit.SetActive(false);
		MineObject(ui, "back_button").AddComponent<battle_back_button>().temp_obj = new GameObject[] { exit, lose, clear };

		GameObject timer = MineObject(ui, "boss_time");
		timer.AddComponent<UILabel>();
		boss_time t = timer.AddComponent<boss_time>();
		t.lose_window = lose;
		t.time_progbar = MineObject(timer, "time_progbar").AddComponent<UIProgressBar>();

		GameObject label = EngineHost.Prefab("dungeon_damage");
		label.AddComponent<UILabel>();
		label.AddComponent<dungeon_damage_viwer>();

		GameObject boss = new GameObject("boss");
		Dungeon_hero b = boss.AddComponent<Dungeon_hero>();
		b.clear_window = clear;
		b.damage_label = label;

		GameObject hero = new GameObject("hero");
		hero.AddComponent<Animator>();

		attack_zone zone = MineObject(ui, "attack_zone").AddComponent<attack_zone>();
		zone.hero = hero;
		zone.boss = boss;
		zone.timeboard = MineLabel(zone.gameObject, "timeboard");
	}
}

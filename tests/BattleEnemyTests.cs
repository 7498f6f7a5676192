// The UFO's waves through Object_Summoner; a zombie walks, fights, freezes, dies and drops a coin; a giant's
// swing reaches the hero it stopped at.
using UnityEngine;
using Xunit;

public class BattleEnemyTests
{
	[Fact]
	public void Ufo_waves_fight_freeze_die_and_drop_coins()
	{
		Play.Battle(g => { });

		// Stage 1's first row {0, 0, 10}: a type-0 summoner that spawns zombie1 with unit name 0 at once.
		Object_Summoner row = GameObject.Find("Object_Summoner(Clone)").GetComponent<Object_Summoner>();
		Assert.Equal(new[] { 0, 0, 10 }, new[] { row._type, row.unit_name, (int)row.cooltime });
		zombie1_ai zombie = GameObject.Find("zombie1_ai(Clone)").GetComponent<zombie1_ai>();
		Assert.Equal(0, zombie.transformation);

		// It walks left, stops at the hero and hits him.
		zombie.transform.position = new Vector3(4, 0, 0);
		EngineHost.Run(5);
		float x = zombie.transform.position.x;
		Assert.InRange(x, 1f, 2f);
		Assert.True(Scenes.battle_hero.now_hp < Scenes.battle_hero.max_hp);

		// With the hero gone it walks on; frozen, it stands still for its time (1 s at spell option 0).
		Scenes.battle_hero.transform.position = new Vector3(-10, 0, 0);
		EngineHost.Run(1);
		Assert.True(zombie.transform.position.x < x);
		x = zombie.transform.position.x;
		zombie.SendMessage("debuff", 1);
		EngineHost.Run(0.9f);
		Assert.Equal(x, zombie.transform.position.x);
		Assert.NotNull(GameObject.Find("ice_debuff(Clone)"));
		EngineHost.Run(0.3f);
		Assert.True(zombie.transform.position.x < x);
		Assert.Null(GameObject.Find("ice_debuff(Clone)"));

		// The hero's swings kill it: a coin, the battle's coin count (paid on leaving) and the kill count rise.
		Scenes.battle_hero.transform.position = zombie.transform.position - new Vector3(1, 0, 0);
		int gold = gamest.Instance.gold;
		int kills = PlayerPrefs.GetInt("die_zombie_count", 1);
		while (Play.Field(zombie, "now_hp") > 0)
		{
			Scenes.battle_hero.SendMessage("attack");
			EngineHost.Run(0.1f);
		}
		EngineHost.Step();
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		Assert.Equal(gold, gamest.Instance.gold);
		Assert.Equal(1, battle_system.collected_coin);
		Assert.Equal(kills + 1, PlayerPrefs.GetInt("die_zombie_count", 1));

		// A giant (type 3) stops short of the hero and still hits him.
		hero_control hero = Scenes.battle_hero;
		hero.transform.position = new Vector3(-20, 0, 0);
		float hp = hero.now_hp;
		GameObject giant = (GameObject)Object.Instantiate(row.summonlist[3], new Vector3(-17.1f, 0, 0), Quaternion.identity);
		EngineHost.Run(4);
		Assert.InRange(giant.transform.position.x, -17.5f, -17.1f);
		Assert.True(hero.now_hp < hp);
	}

	// A spell's poison (debuff 2) and a unit's syrup (debuff 4, unit 1 at skill level 2) overlap on a zombie and a
	// giant: each cuts the damage while it lasts, and both over, the damage is whole again.
	[Fact]
	public void Overlapping_weakening_debuffs_cut_damage_and_then_restore_it()
	{
		Play.Battle(g => g.unit_list[1].skill_level = 2);
		GameObject[] list = GameObject.Find("Object_Summoner(Clone)").GetComponent<Object_Summoner>().summonlist;
		foreach (int type in new[] { 0, 3 })
		{
			GameObject e = (GameObject)Object.Instantiate(list[type], new Vector3(1000, 0, 0), Quaternion.identity);
			EngineHost.Step();
			Component ai = (Component)e.GetComponent<zombie_format>() ?? e.GetComponent<giant_zombie_format>();
			float damage = Play.Field(ai, "attack_damage");
			e.SendMessage("debuff", 2);
			EngineHost.Run(1);
			e.SendMessage("debuff", 4);
			EngineHost.Step();
			Assert.InRange(Play.Field(ai, "attack_damage"), 0.5f * damage, 0.8f * damage);
			EngineHost.Run(55);
			Assert.Equal(damage, Play.Field(ai, "attack_damage"), 2);
			Object.Destroy(e);
		}
	}

	// Past stage 120 (infinity) every enemy grows with the stage, and its defence (0.0025 a stage) cuts hits.
	[Fact]
	public void Enemies_grow_and_defend_with_the_stage()
	{
		Play.Battle(g => { });
		GameObject[] list = GameObject.Find("Object_Summoner(Clone)").GetComponent<Object_Summoner>().summonlist;
		EngineHost.Run(2); // the UFO has spawned its rows: it reads the stage table no more
		for (int type = 0; type < list.Length; type++)
		{
			float[] hp = new float[2];
			for (int i = 0; i < 2; i++)
			{
				gamest.Instance.now_stage = 130 + 30 * i;
				GameObject e = (GameObject)Object.Instantiate(list[type], new Vector3(100, 0, 0), Quaternion.identity);
				EngineHost.Step();
				Component ai = (Component)e.GetComponent<zombie_format>() ?? e.GetComponent<giant_zombie_format>();
				hp[i] = Play.Field(ai, "max_hp");
				e.SendMessage("taken_damage", 100f);
				Assert.Equal(hp[i] - 100 * (1 - 0.0025f * gamest.Instance.now_stage), Play.Field(ai, "now_hp"), 2);
				Object.Destroy(e);
			}
			Assert.True(hp[1] > hp[0], list[type].name + " at stage 160: " + hp[1] + ", at 130: " + hp[0]);
		}
	}
}

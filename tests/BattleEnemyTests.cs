// J27: the UFO's waves through Object_Summoner; a zombie walks, fights, freezes, dies and drops a coin.
using UnityEngine;
using Xunit;

public class BattleEnemyTests
{
	static float Hp(Component c)
	{
		return (float)typeof(zombie_format).GetField("now_hp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c);
	}

	[Fact]
	public void Ufo_waves_fight_freeze_die_and_drop_coins()
	{
		Play.Fresh();
		gamest.Instance.move_lock = 0.01f;
		gamest.Instance.now_stage = 1;
		Play.Load("battle");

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

		// Frozen, it stands still for its time (1 s at spell option 0) and then walks on.
		EngineHost.Run(1);
		Scenes.battle_hero.transform.position = new Vector3(-10, 0, 0);
		zombie.SendMessage("debuff", 1);
		EngineHost.Run(0.9f);
		Assert.Equal(x, zombie.transform.position.x);
		Assert.NotNull(GameObject.Find("ice_debuff(Clone)"));
		for (int i = 0; i < 20; i++) { EngineHost.Step(); System.Console.WriteLine("P: " + zombie.transform.position.x); }
		foreach (var l in EngineHost.Lines) System.Console.WriteLine("L: " + l);
		Assert.True(zombie.transform.position.x < x);
		Assert.Null(GameObject.Find("ice_debuff(Clone)"));

		// The hero's swings kill it: a coin, gold, the battle's coin count and the kill count rise.
		Scenes.battle_hero.transform.position = zombie.transform.position - new Vector3(1, 0, 0);
		int gold = gamest.Instance.gold;
		int kills = PlayerPrefs.GetInt("die_zombie_count", 1);
		while (Hp(zombie) > 0)
		{
			Scenes.battle_hero.SendMessage("attack");
			EngineHost.Run(0.1f);
		}
		EngineHost.Step();
		Assert.NotNull(GameObject.Find("coin(Clone)"));
		Assert.Equal(gold + 10, gamest.Instance.gold);
		Assert.Equal(1, battle_system.collected_coin);
		Assert.Equal(kills + 1, PlayerPrefs.GetInt("die_zombie_count", 1));
	}
}

// The battle's enemy side: battle_system (the enemies' status and sprite tables), "enamys" with stage_system
// and the UFOsm prefab (breakon_ufo, its hp bar, the Object_Summoner prefab whose summonlist holds the 44
// enemy prefabs by breakon_ufo's type numbers), the coin and the "gotcoin" counter.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	// Enemy type (index in summonlist) → AI class, attack class (null: none), sprite child the AI swaps.
	static readonly (Type ai, Type shot, string sprite)[] enemy_table = {
		(typeof(zombie1_ai), typeof(enamy_zomie1_attack), "zombie1/cha_E 1_0"),      // 0
		(typeof(Zombie2_ai), typeof(enamy_zomie2_attack), "zombie2/cha_E 1_19"),
		(typeof(Zombie4_ai), typeof(enamy_zomie4_attack), null),
		(typeof(giant_zombie_ai), typeof(giant_zombie2_attack), null),
		(typeof(giant_zombie_z2_ai), typeof(giant_zombie2_attack), null),
		(typeof(stage2_zombie1_ai), typeof(enamy_zomie1_attack), "z1/monster2_0"),   // 5
		(typeof(stage2_zombie2_ai), typeof(enamy_zomie1_attack), "sz2/body"),
		(typeof(stage2_zombie4_ai), typeof(enamy_zomie4_attack), null),
		(typeof(zombie_protecter), null, null),
		(typeof(giant_stage_z1_ai), typeof(giant_zombie2_attack), null),
		(typeof(giant_stage_z2_ai), typeof(giant_zombie2_attack), null),            // 10
		(typeof(zombie_swordman), typeof(stage3_attack), null),
		(typeof(zombie_spearman), typeof(stage3_attack), null),
		(typeof(zombie_knight), typeof(stage3_attack), null),
		(typeof(zombie_arch), typeof(zombie_arch_attack), null),
		(typeof(zombie_shieldman), null, null),                                     // 15
		(typeof(zombie_spearman2), typeof(zombie_spearman2_attack), null),
		(typeof(zombie_sheep_ai), typeof(zombie_sheep_attack), null),
		(typeof(zombie_balistar), typeof(zombie_balistar_attack), null),
		(typeof(zombie_cannon), typeof(zombie_cannon_attack), null),
		(typeof(zombie_guardian), null, null),                                      // 20
		(typeof(zombie_champion), typeof(stage3_attack), null),
		(typeof(zombie_sheep2_ai), typeof(zombie_sheep2_attack), null),
		(typeof(giant_zombie_spearman), typeof(giant_zombie2_attack), null),
		(typeof(giant_zombie_champion), typeof(giant_zombie2_attack), null),
		(typeof(Zombie4_ai), typeof(enamy_zomie4_attack), null),                    // 25
		(typeof(giant_zombie_ai), typeof(giant_zombie2_attack), null),
		(typeof(giant_zombie_z2_ai), typeof(giant_zombie2_attack), null),
		(typeof(stage2_zombie4_ai), typeof(enamy_zomie4_attack), null),
		(typeof(giant_stage_z1_ai), typeof(giant_zombie2_attack), null),
		(typeof(giant_stage_z2_ai), typeof(giant_zombie2_attack), null),            // 30
		(typeof(zombie_swordman), typeof(stage3_attack), null),
		(typeof(zombie_spearman), typeof(stage3_attack), null),
		(typeof(zombie_knight), typeof(stage3_attack), null),
		(typeof(zombie_arch), typeof(zombie_arch_attack), null),
		(typeof(zombie_shieldman), null, null),                                     // 35
		(typeof(zombie_spearman2), typeof(zombie_spearman2_attack), null),
		(typeof(zombie_sheep_ai), typeof(zombie_sheep_attack), null),
		(typeof(zombie_balistar), typeof(zombie_balistar_attack), null),
		(typeof(zombie_cannon), typeof(zombie_cannon_attack), null),
		(typeof(zombie_guardian), null, null),                                      // 40
		(typeof(zombie_champion), typeof(stage3_attack), null),
		(typeof(giant_zombie_spearman), typeof(giant_zombie2_attack), null),
		(typeof(giant_zombie_champion), typeof(giant_zombie2_attack), null),
	};

	/// <summary>
	/// Every enemy prefab takes the bars, the coin, the ice debuff and the damage label made above
	/// the loop, so these are built first; the summoner is filled before the UFO, which holds it.
	/// </summary>
	static partial void BattleEnemy()
	{
		// The monster layer number, given to every enemy prefab and to its attack object.
		int monster = LayerMask.NameToLayer("monster");

		battle_system bs = new GameObject("battle_system").AddComponent<battle_system>();
		// One placeholder sprite per row of the first dimension of zombie_status_list, so any
		// index valid in the status table is also valid here; they are named "zombie_img0",
		// "zombie_img1" and so on.
		bs.zombie_img_list = new Sprite[bs.zombie_status_list.GetLength(0)];
		for (int i = 0; i < bs.zombie_img_list.Length; i++)
			bs.zombie_img_list[i] = new Sprite { name = "zombie_img" + i };

		new GameObject("gotcoin").AddComponent<button_effect>();
		GameObject coin = EngineHost.Prefab("coin");
		// The coin's coin_system animates through the Animator on the coin object itself.
		coin.AddComponent<coin_system>().avata = coin.AddComponent<Animator>();

		// Every non-giant enemy shares this one bar prefab, and every giant shares the next one
		// (see where hp_bar is set below).
		GameObject bar = EnemyBar("hp_bar", typeof(hp_bar_script));
		GameObject giant_bar = EnemyBar("giant_hp_bar", typeof(giant_zombie_hpbar));
		GameObject ice = EngineHost.Prefab("ice_debuff");
		ice.AddComponent<SpriteRenderer>();
		ice.AddComponent<ice_debuff>();
		GameObject damage_label = EngineHost.Prefab("damage_view");
		damage_label.AddComponent<UILabel>();
		damage_label.AddComponent<damage_view>();
		// Enemies check ahead for the hero and the units, which are on these two layers.
		LayerMask front = LayerMask.GetMask("hero", "Mercenary");

		GameObject summoner = EngineHost.Prefab("Object_Summoner");
		Object_Summoner os = summoner.AddComponent<Object_Summoner>();
		// One slot per table row, so a breakon_ufo type number indexes both enemy_table and
		// summonlist.
		os.summonlist = new GameObject[enemy_table.Length];
		for (int type = 0; type < enemy_table.Length; type++)
		{
			var row = enemy_table[type];
			// IsSubclassOf is false for giant_zombie_format itself and true for classes derived
			// from it. A giant gets a 2x4 box, its front check at -1.5, the giant bar and a 2x2
			// attack box; any other enemy gets 1x2, -0.7, the plain bar and the attack box's
			// default size.
			bool giant = row.ai.IsSubclassOf(typeof(giant_zombie_format));
			// The prefab is named after the AI class, so rows 25 to 43, which reuse the classes of
			// earlier rows, ask for those names again.
			GameObject e = EngineHost.Prefab(row.ai.Name);
			e.tag = "monster";
			e.layer = monster;
			e.AddComponent<BoxCollider2D>().size = giant ? new Vector2(2, 4) : new Vector2(1, 2);
			e.AddComponent<Rigidbody2D>();
			e.AddComponent<button_effect>();
			e.AddComponent<SpriteRenderer>();
			Component ai = e.AddComponent(row.ai);
			GameObject check = Child(e, "front_wallCheck");
			// The check sits on the enemy's left (negative x).
			check.transform.localPosition = new Vector3(giant ? -1.5f : -0.7f, 0, 0);
			// Fields are set by name through EnemySet because the AI classes do not share one
			// declared field set here; a name the class lacks is skipped without error.
			EnemySet(ai, "front_wallCheck", check.transform);
			EnemySet(ai, "whatIsFront", front);
			EnemySet(ai, "hp_bar", giant ? giant_bar : bar);
			EnemySet(ai, "coin", coin);
			EnemySet(ai, "avata", e.AddComponent<Animator>());
			EnemySet(ai, "debuff_object", new GameObject[] { ice });
			EnemySet(ai, "damage_view", damage_label);
			if (row.sprite != null)
				Child(Child(e, row.sprite.Split('/')[0]), row.sprite.Split('/')[1]).AddComponent<SpriteRenderer>();
			if (row.shot != null)
			{
				// A sheep's blast is a child that removes its parent; every other attack is the object itself.
				GameObject shot = EngineHost.Prefab(row.shot.Name);
				GameObject hit = row.shot.Name.Contains("sheep") ? Child(shot, "boom") : shot;
				// For every attack except a sheep's, hit and shot are the same object, so the
				// layer is set once on it.
				hit.layer = shot.layer = monster;
				BoxCollider2D box = hit.AddComponent<BoxCollider2D>();
				box.isTrigger = true;
				// A giant's swing covers the circle (radius 1) in which its front check found the target.
				if (giant) box.size = new Vector2(2, 2);
				// The attack script goes on the hit object, which is the "boom" child for a sheep.
				hit.AddComponent(row.shot);
				EnemySet(ai, "attack_obj", shot);
			}
			os.summonlist[type] = e;
		}

		GameObject ufo = EngineHost.Prefab("UFOsm");
		ufo.tag = "UFO";
		ufo.layer = LayerMask.NameToLayer("UFO");
		ufo.AddComponent<BoxCollider2D>().size = new Vector2(3, 2);
		ufo.AddComponent<SpriteRenderer>();
		breakon_ufo boss = ufo.AddComponent<breakon_ufo>();
		// The UFO gets its own bar prefab, driven by UFO_hpbar rather than the enemies' scripts.
		boss.hp_bar = EnemyBar("ufo_hp_bar", typeof(UFO_hpbar));
		boss.summoner_obj = summoner;
		boss.boom = EngineHost.Prefab("boom");
		boss.boom.AddComponent<boom_destroy>();

		GameObject enamys = new GameObject("enamys");
		stage_system ss = enamys.AddComponent<stage_system>();
		// Both boss slots hold the same UFO prefab, so setting meteor_swarm through stage_boss[0]
		// in BattleOutcomes also sets it for slot 1.
		ss.stage_boss = new GameObject[] { ufo, ufo };
		ss.summon_points = new GameObject[] { Child(enamys, "summon_point0"), Child(enamys, "summon_point1") };
		// summon_point0 keeps the default position; summon_point1 is placed 20 units to its right.
		ss.summon_points[1].transform.position = new Vector3(20, 0, 0);
	}

	/// <summary>
	/// Gives the bar prefab a UIProgressBar and the given bar script, whose temp_UIProgressBar
	/// field is set to that progress bar.
	/// </summary>
	static GameObject EnemyBar(string name, Type script)
	{
		GameObject bar = EngineHost.Prefab(name);
		UIProgressBar progress = bar.AddComponent<UIProgressBar>();
		EnemySet(bar.AddComponent(script), "temp_UIProgressBar", progress);
		return bar;
	}

	// Sets a public field of the component by name, on its class and on a base class that declares it too.
	static void EnemySet(Component c, string name, object value)
	{
		// Walks from the component's own class up to, but not including, MonoBehaviour; the walk
		// stops only there, so c must derive from MonoBehaviour.
		for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
		{
			// DeclaredOnly makes each class level report only its own field, so a field redeclared
			// in a subclass and the base field it hides both receive the value.
			FieldInfo f = t.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (f != null)
				f.SetValue(c, value);
		}
	}
}

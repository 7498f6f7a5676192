// The battle's player side, shared by battle and infinity: the Main Camera (camera_move), effect_sound, the
// battlefield (set_tile and its tiles, the walls a_tile_wall / z_tile_wall, the land), the hero "hero_prent"
// (hero_control, its swing, power swing and red hp bar, the key pad left/right/attack_button, the auto attack
// freeauto), heros_party, this_point, the summon bar (summon_list with the nine unit prefabs and models,
// summon_button1..5, the auto toggle) and the spell bar (spell1..8 with their spell prefabs, magic_ea).
using System;
using UnityEngine;

public static partial class Scenes
{
	// For the other battle parts: the hero (its lose_pop is the lose popup), the key pad (select_pad's pads[1])
	// and the unit prefabs by unit number.
	public static hero_control battle_hero;
	public static GameObject battle_pad;
	public static GameObject[] battle_units;

	// Unit number → name, AI, shot, skill (null: none).
	static readonly (string name, Type ai, Type shot, Type skill)[] unit_table = {
		("indian", typeof(indian_ai), typeof(indian_attack), null),
		("egyac", typeof(egyac_ai), typeof(egyptAC_attack), typeof(egyac_skill_attack)),
		("witch", typeof(witch_ai), typeof(witch_attack), null),
		("cannon", typeof(cannon_ai), typeof(cannon_attack), typeof(cannon_skill_attack)),
		("balistar", typeof(balistar_ai), typeof(balistar_attack), typeof(balistar_skill_attack)),
		("wizard", typeof(wizard_ai), typeof(wizard_attack), typeof(wizard_skill)),
		("sheep", typeof(sheep_ai), typeof(sheep_attack), null),
		("viking", typeof(viking_ai), typeof(Viking_attack), typeof(viking_skill)),
		("Doctor", typeof(Doctor_ai), typeof(Doctor_attack), null),
	};

	static partial void BattlePlayer()
	{
		int attack = LayerMask.NameToLayer("attack"), magic = LayerMask.NameToLayer("magic"), mercenary = LayerMask.NameToLayer("Mercenary");

		GameObject cam = MainCamera();
		EffectSound(cam);
		camera_move follow = cam.AddComponent<camera_move>();
		follow.bglist = new GameObject[3];
		for (int i = 0; i < 3; i++)
			(follow.bglist[i] = Child(cam, "bg" + i)).AddComponent<SpriteRenderer>();

		// The field: tiles laid by set_tile, a wall at each end, the land the falling shots stop on.
		GameObject field = new GameObject("set_tile");
		field.AddComponent<UIGrid>().cellWidth = 4;
		set_tile tiles = field.AddComponent<set_tile>();
		tiles.tiles = new GameObject[7];
		for (int i = 0; i < 7; i++)
			(tiles.tiles[i] = EngineHost.Prefab("tile" + i)).AddComponent<SpriteRenderer>();
		(tiles.grass = new GameObject("grass")).AddComponent<SpriteRenderer>();
		(tiles.tree = new GameObject("tree")).AddComponent<SpriteRenderer>();
		tiles.grass_texture = new Texture2D[6];
		tiles.tree_texture = new Texture2D[6];
		for (int i = 0; i < 6; i++)
		{
			tiles.grass_texture[i] = new Texture2D(64, 64) { name = "grass" + i };
			tiles.tree_texture[i] = new Texture2D(64, 64) { name = "tree" + i };
		}
		new GameObject("a_tile_wall").transform.position = new Vector3(-4, 0, 0);
		new GameObject("z_tile_wall").transform.position = new Vector3(25, 0, 0);
		GameObject land = new GameObject("land");
		land.tag = "land";
		land.transform.position = new Vector3(0, -1.5f, 0);
		land.AddComponent<BoxCollider2D>().size = new Vector2(200, 1);

		GameObject hit = EngineHost.Prefab("papyun");
		hit.AddComponent<SpriteRenderer>();
		hit.AddComponent<boom_destroy>();
		GameObject bar = EngineHost.Prefab("hp_bar_red");
		bar.AddComponent<UISlider>();
		bar.AddComponent<hp_bar_red>();
		Child(bar, "Foreground").AddComponent<UISprite>();

		GameObject hero = new GameObject("hero_prent");
		hero.tag = "Player";
		hero.layer = LayerMask.NameToLayer("hero");
		hero.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
		battle_hero = hero.AddComponent<hero_control>();
		GameObject body = Child(hero, "hero");
		battle_hero.avata = body.AddComponent<Animator>();
		Child(Child(Child(body, "king"), "ath"), "hammer").AddComponent<SpriteRenderer>();
		battle_hero.attack_obj = PlayerShot("hero_attack_type01", typeof(hero_attack_type01), attack);
		battle_hero.attack_obj.GetComponent<hero_attack_type01>().papyun = hit;
		battle_hero.power_attack_obj = PlayerShot("heros_power_attack", typeof(heros_power_attack), attack);
		battle_hero.power_attack_obj.GetComponent<heros_power_attack>().papyun = hit;
		battle_hero.hp_bar = bar;

		battle_pad = new GameObject("pad");
		foreach (string key in new[] { "left", "right", "attack_button" })
		{
			GameObject button = Child(battle_pad, key);
			button.AddComponent<UISprite>();
			button.AddComponent<BoxCollider>();
			button.AddComponent<joystic>().temp_obj = hero;
		}

		// The auto attack: for 2 stars the hero swings by himself while the attack button rests.
		freeauto auto_attack = new GameObject("freeauto").AddComponent<freeauto>();
		auto_attack.joystick_attack = battle_pad.transform.Find("attack_button").gameObject;
		(auto_attack.star_effect = new GameObject("star_effect")).AddComponent<button_effect>();
		auto_attack.player = hero;
		Child(auto_attack.gameObject, "bg");

		new GameObject("heros_party").AddComponent<heros_party>();
		new GameObject("this_point").AddComponent<this_point>().transform.position = new Vector3(-1, 0, 0);

		// The units: tag heros on the Mercenary layer, looking ahead for monsters and the UFO.
		GameObject heal_burst = PlayerShot("heal_unit_ai", typeof(heal_unit_ai), 0);
		heal_burst.GetComponent<heal_unit_ai>().healeffect = EngineHost.Prefab("healeffect");
		heal_burst.GetComponent<heal_unit_ai>().healeffect.AddComponent<heal_effect>();
		GameObject meteor = PlayerShot("wizard_skill_attack", typeof(wizard_skill_attack), attack);
		meteor.GetComponent<wizard_skill_attack>().hit_effect = hit;
		battle_units = new GameObject[unit_table.Length];
		GameObject[] models = new GameObject[unit_table.Length];
		for (int k = 0; k < unit_table.Length; k++)
		{
			var row = unit_table[k];
			GameObject u = battle_units[k] = EngineHost.Prefab(row.name);
			u.tag = "heros";
			u.layer = mercenary;
			u.AddComponent<BoxCollider2D>().size = new Vector2(1, 2);
			u.AddComponent<Rigidbody2D>();
			u.AddComponent<SpriteRenderer>();
			heros_format ai = (heros_format)u.AddComponent(row.ai);
			GameObject check = Child(u, "front_wallCheck");
			check.transform.localPosition = new Vector3(0.7f, 0, 0);
			ai.front_wallCheck = check.transform;
			ai.whatIsFront = LayerMask.GetMask("monster", "UFO");
			ai.hp_bar = bar;
			ai.avata = u.AddComponent<Animator>();
			// The sheep's blast is the wide child "boom" of a short-lived explosion.
			if (row.shot == typeof(sheep_attack))
			{
				ai.attack_obj = EngineHost.Prefab("sheep_blast");
				ai.attack_obj.AddComponent<boom_destroy>();
				PlayerHitBox(Child(ai.attack_obj, "boom"), row.shot, attack).GetComponent<BoxCollider2D>().size = new Vector2(3, 2);
			}
			else
				ai.attack_obj = PlayerShot(row.name + "_attack", row.shot, attack);
			// Doctor's shot bursts into the heal that reaches the hero and the units.
			ai.attack_obj.GetComponentInChildren<heros_attack_format>().papyun = row.ai == typeof(Doctor_ai) ? heal_burst : hit;
			if (row.skill != null)
			{
				ai.unit_skill = PlayerShot(row.name + "_skill", row.skill, attack);
				if (ai.unit_skill.GetComponent<heros_attack_format>() != null)
					ai.unit_skill.GetComponent<heros_attack_format>().papyun = hit;
				if (ai.unit_skill.GetComponent<wizard_skill>() != null)
					ai.unit_skill.GetComponent<wizard_skill>().attack = meteor;
			}
			(models[k] = EngineHost.Prefab(row.name + "_model")).AddComponent<SpriteRenderer>();
		}

		GameObject summon_bar = new GameObject("summon_list");
		summon_list list = summon_bar.AddComponent<summon_list>();
		list.summon_unit_list = battle_units;
		list.summon_unit_list_model = models;
		GameObject auto = new GameObject("auto_summon");
		UIToggle toggle = auto.AddComponent<UIToggle>();
		auto.AddComponent<set_auto_summon>().pteffect = Child(auto, "pteffect");
		for (int i = 1; i <= 5; i++)
		{
			GameObject slot = Child(summon_bar, "summon_button" + i);
			slot.AddComponent<UISprite>();
			slot.AddComponent<BoxCollider>();
			summon_system s = slot.AddComponent<summon_system>();
			s.hero_velue = battle_hero;
			s.autosummon = toggle;
			Child(slot, "model_pos");
			Child(slot, "cooltime").AddComponent<UIProgressBar>();
		}

		// The spells by number: 0, 3 and 4 rain shots, 1 the stone wall, 2 the wind shield, 5 ice shards,
		// 6 the heal, 7 the curse.
		GameObject rain = PlayerSpell("test_skill", typeof(test_skill), -1);
		rain.GetComponent<test_skill>().attack = PlayerShot("test_skill_attack", typeof(test_skill_attack), magic);
		GameObject ice = PlayerSpell("ice_element_spell02", typeof(test_skill), -1);
		ice.GetComponent<test_skill>().attack = PlayerShot("ice_element_spell02_attack", typeof(ice_element_spell02_attack), magic);
		ice.GetComponent<test_skill>().attack.GetComponent<heros_attack_format>().papyun = hit;
		ice.GetComponent<test_skill>().attack.GetComponent<heros_attack_format>().damage = 50;
		GameObject wall = PlayerSpell("earth_element_spell01", typeof(earth_element_spell01), mercenary);
		wall.GetComponent<earth_element_spell01>().hp_bar = bar;
		GameObject wind = PlayerSpell("wind_element_spell01", typeof(wind_element_spell01), -1);
		GameObject wind_body = Child(wind, "wind_body");
		wind_body.tag = "Player";
		wind_body.layer = mercenary;
		wind_body.AddComponent<BoxCollider2D>();
		wind_body.AddComponent<wind_element_spell01_obj>();
		GameObject heal_spell = PlayerSpell("heal", typeof(heal), -1);
		heal_spell.AddComponent<ParticleSystem>();
		GameObject curse = PlayerSpell("soul_element_spell01", typeof(soul_element_spell01), magic);
		GameObject[] spells = { rain, wall, wind, rain, rain, ice, heal_spell, curse };

		GameObject spell_bar = new GameObject("spell_bar");
		spell_bar.AddComponent<UIGrid>();
		for (int i = 0; i < spells.Length; i++)
		{
			GameObject button = Child(spell_bar, "spell" + (i + 1));
			button.AddComponent<UISprite>();
			button.AddComponent<BoxCollider>();
			button.AddComponent<spell_system>().spell = spells[i];
		}
		GameObject scrolls = new GameObject("magic_ea");
		scrolls.AddComponent<UILabel>();
		scrolls.AddComponent<magic_ea>();
	}

	// A shot or hit box prefab: the script, a trigger box and a sprite, on the given layer.
	static GameObject PlayerShot(string name, Type script, int layer)
	{
		return PlayerHitBox(EngineHost.Prefab(name), script, layer);
	}

	static GameObject PlayerHitBox(GameObject shot, Type script, int layer)
	{
		shot.layer = layer;
		shot.AddComponent<BoxCollider2D>().isTrigger = true;
		shot.AddComponent<SpriteRenderer>();
		shot.AddComponent(script);
		return shot;
	}

	// A spell prefab: the script and a sprite; with a layer (not -1), also a box (a trigger unless it is a wall).
	static GameObject PlayerSpell(string name, Type script, int layer)
	{
		GameObject spell = EngineHost.Prefab(name);
		spell.AddComponent<SpriteRenderer>();
		if (layer >= 0)
		{
			spell.layer = layer;
			spell.AddComponent<BoxCollider2D>().isTrigger = script != typeof(earth_element_spell01);
			if (script == typeof(earth_element_spell01))
				spell.tag = "Player";
		}
		spell.AddComponent(script);
		return spell;
	}
}

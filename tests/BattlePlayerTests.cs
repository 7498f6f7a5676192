// The battle's player side (hero, auto attack, summons, units, spells, battlefield).
using System;
using UnityEngine;
using Xunit;

public class BattlePlayerTests
{
	// A zombie from the enemy side's prefabs, standing at x.
	static GameObject Monster(float x)
	{
		GameObject ufo = GameObject.Find("enamys").GetComponent<stage_system>().stage_boss[1];
		GameObject zombie = ufo.GetComponent<breakon_ufo>().summoner_obj.GetComponent<Object_Summoner>().summonlist[0];
		return (GameObject)UnityEngine.Object.Instantiate(zombie, new Vector3(x, 0, 0), Quaternion.identity);
	}

	static float Hp(Component c)
	{
		// Reads the component's now_hp through Play.Field rather than a typed member.
		return Play.Field(c, "now_hp");
	}

	static bool RunUntil(Func<bool> done, float seconds)
	{
		// Steps in 0.02 s increments until done() holds or the time budget is spent. A budget of 1
		// s allows at most 50 steps. done() is checked again afterwards, so a condition met on the
		// last step still counts.
		for (float t = 0; t < seconds && !done(); t += 0.02f) EngineHost.Step();
		return done();
	}

	// The key pad (right, attack_button) and the d-pad (a knob dragged to the right, its attack button).
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Hero_moves_attacks_and_power_attacks(bool dpad)
	{
		hero_control hero = Play.Battle(g => g.now_stage = 30); // a monster that outlives the power attack
		float x = hero.transform.position.x;
		GameObject move = GameObject.Find("right"), button = GameObject.Find("attack_button");
		if (dpad)
		{
			// Clicking select_pad switches to the d-pad. The touch is then set at the screen's
			// right edge, mid-height, so the knob drag pulls to the right.
			UICamera.Notify(GameObject.Find("select_pad"), "OnClick", null);
			move = GameObject.Find("knob");
			button = GameObject.Find("dpad").transform.Find("attack").gameObject;
			UICamera.lastTouchPosition = new Vector2(Screen.width, Screen.height / 2);
			UICamera.Notify(move, "OnDrag", new Vector2());
		}
		else UICamera.Notify(move, "OnPress", true);
		EngineHost.Run(0.5f);
		UICamera.Notify(move, "OnPress", false);
		Assert.True(hero.transform.position.x > x);
		x = hero.transform.position.x;
		// One step after release shows the hero has stopped.
		EngineHost.Step();
		Assert.Equal(x, hero.transform.position.x);

		zombie_format monster = Monster(hero.transform.position.x + 1.2f).GetComponent<zombie_format>();
		EngineHost.Step();
		float hp = Hp(monster);
		// Press, release and click in immediate succession count as a tap, which must do some
		// damage.
		UICamera.Notify(button, "OnPress", true);
		UICamera.Notify(button, "OnPress", false);
		UICamera.Notify(button, "OnClick", null);
		EngineHost.Run(0.1f);
		float tap = hp - Hp(monster);
		Assert.True(tap > 0);

		UICamera.Notify(button, "OnPress", true);
		// Holding 1.5 s charges a power attack.
		EngineHost.Run(1.5f);
		hp = Hp(monster);
		float x0 = monster.transform.position.x;
		UICamera.Notify(button, "OnPress", false);
		UICamera.Notify(button, "OnClick", null); // the click of that release: no normal swing besides
		// The release's click must not spawn a normal swing as well.
		Assert.Null(GameObject.Find("hero_attack_type01(Clone)"));
		EngineHost.Run(0.1f);
		// The power hit must beat the tap's damage. It must also leave the stage 30 monster alive
		// and pushed to the right.
		Assert.True(hp - Hp(monster) > tap);
		Assert.True(Hp(monster) > 0 && monster.transform.position.x > x0);
	}

	[Fact]
	public void Auto_attack_costs_2_stars_and_swings_by_itself()
	{
		hero_control hero = Play.Battle(g => { });
		freeauto auto = GameObject.Find("freeauto").GetComponent<freeauto>();
		// The first toggle turns auto attack off, so it starts on.
		auto.free_attack_onoff();
		Assert.False(freeauto.attack_onoff);

		// With 3 stars awarded, switching on costs 2 and leaves 1.
		TapjoyUnity.Tapjoy.AwardCurrency(3);
		zombie_format monster = Monster(hero.transform.position.x + 1.2f).GetComponent<zombie_format>();
		EngineHost.Step();
		float hp = Hp(monster);
		auto.free_attack_onoff();
		Assert.True(freeauto.attack_onoff);
		Assert.Equal(1, gamest.Instance.star_point);
		// Without any button press, the monster must lose HP within 1 s.
		Assert.True(RunUntil(() => Hp(monster) < hp, 1));
	}

	[Fact]
	public void Slot_summons_its_unit_after_the_cooldown()
	{
		// Unlocks unit 0 and puts it in party slot 0, which the first summon button uses.
		Play.Battle(g => { g.unit_but_list[0] = true; g.unit_summon_number[0] = 0; });
		GameObject slot = GameObject.Find("summon_button1");
		UICamera.Notify(slot, "OnClick", null);
		EngineHost.Step();
		Assert.Equal(1, heros_party.self.transform.childCount);
		// A second click before the cooldown summons nothing.
		UICamera.Notify(slot, "OnClick", null);
		EngineHost.Step();
		Assert.Equal(1, heros_party.self.transform.childCount);
		// The cooldown plus 0.1 s lets the third click summon a second unit.
		EngineHost.Run(gamest.Instance.unit_cooltime[0] + 0.1f);
		UICamera.Notify(slot, "OnClick", null);
		EngineHost.Step();
		Assert.Equal(2, heros_party.self.transform.childCount);
		Assert.NotNull(heros_party.self.transform.GetChild(1).GetComponent<indian_ai>());
	}

	[Fact]
	public void Unit_walks_hits_a_monster_and_dies()
	{
		Play.Battle(g => { g.unit_but_list[0] = true; g.unit_summon_number[0] = 0; });
		UICamera.Notify(GameObject.Find("summon_button1"), "OnClick", null);
		EngineHost.Step();
		GameObject unit = heros_party.self.transform.GetChild(0).gameObject;
		float x = unit.transform.position.x;
		zombie_format monster = Monster(x + 5).GetComponent<zombie_format>();
		EngineHost.Step();
		float hp = Hp(monster);
		// Placed 5 units to the right, the monster must be reached and hit within 10 s, so the
		// unit moves right.
		Assert.True(RunUntil(() => Hp(monster) < hp, 10));
		Assert.True(unit.transform.position.x > x);

		unit.SendMessage("taken_damage", 1e9f);
		EngineHost.Run(1.5f);
		// Unity's == treats a destroyed object as null, so this confirms the unit was removed
		// within 1.5 s.
		Assert.True(unit == null);
		Assert.Equal(0, heros_party.self.transform.childCount);
	}

	[Fact]
	public void Spell_costs_a_scroll_and_heal_raises_hp()
	{
		// Unlocks all 8 spells and gives one potion.
		hero_control hero = Play.Battle(g => { for (int i = 0; i < 8; i++) g.spell_but_list[i] = true; g.manapotion = 1; });
		// Half-HP damage leaves the heal room to show.
		hero.SendMessage("taken_damage", hero.max_hp / 2);
		float hp = hero.now_hp;
		// spell7 costs the only potion and spawns the heal effect, which raises HP within 3.5 s.
		UICamera.Notify(GameObject.Find("spell7"), "OnClick", null);
		EngineHost.Step();
		Assert.Equal(0, gamest.Instance.manapotion);
		Assert.NotNull(GameObject.Find("heal(Clone)"));
		EngineHost.Run(3.5f);
		Assert.True(hero.now_hp > hp);

		// With no potions left, spell1 casts nothing and the count stays at 0.
		UICamera.Notify(GameObject.Find("spell1"), "OnClick", null);
		EngineHost.Step();
		Assert.Null(GameObject.Find("test_skill(Clone)"));
		Assert.Equal(0, gamest.Instance.manapotion);
	}

	[Fact]
	public void Tiles_by_stage_and_camera_follows_the_hero()
	{
		hero_control hero = Play.Battle(g => g.now_stage = 30);
		set_tile field = GameObject.Find("set_tile").GetComponent<set_tile>();
		// The field holds 8 tiles plus one per 5 stages: stage 30 gives 8 + 6 = 14.
		Assert.Equal(8 + 30 / 5, field.transform.childCount);
		Assert.Equal("grass1", GameObject.Find("grass").renderer.material.mainTexture.name);

		Transform cam = GameObject.Find("Main Camera").transform;
		float cx = cam.position.x;
		// Holding right for 1 s must move the camera right with the hero.
		UICamera.Notify(GameObject.Find("right"), "OnPress", true);
		EngineHost.Run(1);
		Assert.True(cam.position.x > cx);
	}
}

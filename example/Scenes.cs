// The scene builders of the example host: the objects of each scene that its scripts find or are wired to.
// One part per area, in the files beside this one; a part not yet written is left out by the compiler.
using UnityEngine;

public static partial class Scenes
{
	public static void Build(string name)
	{
		switch (name)
		{
			case "obnenia_logo": Logo(); break;
			case "title": Title(); break;
			case "castle": CastleBase(); CastleUnits(); CastleFlow(); CastleShop(); CastleMine(); break;
			case "battle":
			case "infinity": BattlePlayer(); BattleEnemy(); BattleFlow(); BattleOutcomes(); break;
			case "minebattle": MineBattle(); break;
		}
	}

	static partial void Logo();
	static partial void Title();
	static partial void CastleBase();     // the start issue: what the castle needs to load
	static partial void CastleUnits();    // units, party, spells, smithy, information, stage choice
	static partial void CastleFlow();     // tutorial, talk, camera, back key, toggles
	static partial void CastleShop();     // shop and services
	static partial void CastleMine();     // the mine's castle objects
	static partial void BattlePlayer();   // hero, units, spells, battlefield
	static partial void BattleEnemy();    // UFO, waves, enemies, coins
	static partial void BattleOutcomes(); // win, lose, pause, infinity, bonus
	static partial void BattleFlow();     // battle tutorial and toggles
	static partial void MineBattle();
}

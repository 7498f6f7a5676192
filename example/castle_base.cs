// The castle's shared objects: the Main Camera, the NGUI root "UI Root" with its event camera, the effect
// sound player (effect_sound, whose object the castle scripts play clips on), the gold and crystal labels
// (gold, crystal, each with its hidden x2 badge) and the NPCs under "npcs" (npc0..npc5 pace with npc_move; their
// speech labels npc_talk0..5 carry npc_commant_system 0..5, and the castle windows talk through them). Other
// castle parts add their objects beside these.
using UnityEngine;

public static partial class Scenes
{
	// For the other castle parts: the Main Camera, the NGUI root and the NPCs.
	public static GameObject castle_camera, castle_ui, castle_npcs;

	static partial void CastleBase()
	{
		castle_camera = MainCamera();
		castle_ui = UiRoot();
		EffectSound(castle_ui);
		GameObject gold_label = Label(castle_ui, "gold").gameObject;
		gold_label.AddComponent<gold>().ex = Child(gold_label, "x2");
		GameObject crystal_label = Label(castle_ui, "crystal").gameObject;
		crystal_label.AddComponent<crystal>().ex = Child(crystal_label, "x2");

		castle_npcs = new GameObject("npcs");
		for (int i = 0; i < 6; i++)
		{
			GameObject npc = Child(castle_npcs, "npc" + i);
			npc.AddComponent<npc_move>().max_move = 0.01f;
			Label(npc, "npc_talk" + i).gameObject.AddComponent<npc_commant_system>().number = i;
		}
	}
}

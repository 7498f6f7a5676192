// The castle's shared objects: the Main Camera, the NGUI root "UI Root" with its event camera, the effect
// sound player (effect_sound, whose object the castle scripts play clips on) and the gold and crystal labels
// (gold, crystal, each with its hidden x2 badge). Other castle parts add their objects beside these.
using UnityEngine;

public static partial class Scenes
{
	// For the other castle parts: the Main Camera and the NGUI root.
	public static GameObject castle_camera, castle_ui;

	static partial void CastleBase()
	{
		castle_camera = new GameObject("Main Camera");
		castle_camera.tag = "MainCamera";
		castle_camera.transform.position = new Vector3(0, 0, -10);
		castle_camera.AddComponent<Camera>();
		castle_ui = UiRoot();

		GameObject effect = StartObject(castle_ui, "effect_sound");
		effect.AddComponent<AudioSource>();
		effect.AddComponent<UIButton>();
		effect.AddComponent<effect_sound>().audio_list = new AudioClip[21];

		GameObject gold_label = StartObject(castle_ui, "gold");
		gold_label.AddComponent<UILabel>();
		gold_label.AddComponent<gold>().ex = StartObject(gold_label, "x2");
		GameObject crystal_label = StartObject(castle_ui, "crystal");
		crystal_label.AddComponent<UILabel>();
		crystal_label.AddComponent<crystal>().ex = StartObject(crystal_label, "x2");
	}

	// "UI Root" with its event camera "Camera".
	static GameObject UiRoot()
	{
		GameObject ui = new GameObject("UI Root");
		GameObject cam = StartObject(ui, "Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		return ui;
	}

	static GameObject StartObject(GameObject parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}
}

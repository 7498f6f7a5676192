// Shared start for the tests: a fresh engine, data folder and game state, scenes from example/.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static void Fresh()
	{
		EngineHost.Reset();
		EngineHost.Output = null;
		EngineHost.SceneBuilder = Scenes.Build;
		EngineHost.DataFolder = Path.Combine(Path.GetTempPath(), "game_tests_" + Guid.NewGuid().ToString("N"));
		NewRun();
	}

	// A new run of the app on the same data folder: a new gamest, the last run's statics cleared, the
	// star account read again.
	public static void NewRun()
	{
		EngineHost.DataFolder = EngineHost.DataFolder;
		SetStatic(typeof(gamest), "s_Instance", null);
		SetStatic(typeof(langyage_box), "count_obj", 0);
		SetStatic(typeof(auto_mine), "COUNT", 0);
		SetStatic(typeof(shop_listener), "COUNT", 0);
		SetStatic(typeof(TapjoyUnity.Tapjoy), "install", null);
	}

	public static void SetStatic(Type type, string field, object value)
	{
		type.GetField(field, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, value);
	}

	public static void Load(string scene)
	{
		EngineHost.LoadScene(scene);
		EngineHost.Step();
	}

	// A new run up to the title: the language and the saved progress loaded.
	public static void Title()
	{
		Fresh();
		Load("obnenia_logo");
		Load("title");
	}

	public static void Castle()
	{
		Title();
		Load("castle");
	}

	// A battle after the title's first run, with the game state set up before it loads.
	public static hero_control Battle(Action<gamest> setup)
	{
		Fresh();
		Load("title");
		gamest.Instance.now_stage = 1;
		setup(gamest.Instance);
		Load("battle");
		return Scenes.battle_hero;
	}

	// A float field of a script, public or not, declared on its class or a base class.
	public static float Field(Component c, string name)
	{
		for (Type t = c.GetType(); ; t = t.BaseType)
		{
			System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
			if (f != null) return (float)f.GetValue(c);
		}
	}

	public static void NoErrors()
	{
		Assert.DoesNotContain(EngineHost.Lines, l => l.Contains("Exception"));
	}
}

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

	// A new run of the app on the same data folder: a new gamest, the app session's statics cleared.
	public static void NewRun()
	{
		EngineHost.DataFolder = EngineHost.DataFolder;
		typeof(gamest).GetField("s_Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		typeof(langyage_box).GetField("count_obj", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
	}

	public static void Load(string scene)
	{
		EngineHost.LoadScene(scene);
		EngineHost.Step();
	}
}

// Stand-in for the Unity engine's own side: the host's handle on the stand-in engine.
// Used only by example/ and tests: scene builder, data folder, prefabs, frame steps, key and touch input.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		// Builds the objects of the scene of this name (called by Application.LoadLevel and LoadScene).
		// While it runs, Awake/OnEnable are held back; when it returns they run for every active object
		// in creation order, as the engine does when a scene loads.
		public static Action<string> SceneBuilder;

		// Every log line, toast and scene load is written here (default: Console.WriteLine) and kept in Lines.
		public static Action<string> Output = Console.WriteLine;
		public static readonly List<string> Lines = new List<string>();

		// What Application answers (tests may change them; Reset restores these defaults).
		public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static SystemLanguage Language = SystemLanguage.English;
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		// Whether the player taps the next ads shown (AdMob's AdLeftApplication).
		public static bool AdTapped;

		// The folder PlayerPrefs keeps its file in; setting it (re)loads the prefs from there.
		public static string DataFolder { get { return PlayerPrefs.folder; } set { PlayerPrefs.Load(value); } }

		// Destroys every object and prefab, clears time, input, coroutines, the collision matrix and Lines;
		// reseeds Random (seed 0) so that runs repeat.
		public static void Reset()
		{
			Engine.Reset();
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			Physics2D.Reset();
			Social.Reset();
			Random.InitState(0);
			Application.loadedLevelNameRaw = "";
			Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Language = SystemLanguage.English;
			Platform = RuntimePlatform.Android;
			AdTapped = false;
			Lines.Clear();
		}

		// Loads a scene at once (the host's first scene, and tests): destroys what is not kept, then builds it.
		public static void LoadScene(string name) { Engine.LoadLevelNow(name); }

		// A new object kept out of the scene: no messages, not found by GameObject.Find, copied by Instantiate.
		// Children made with new GameObject and parented under it belong to the prefab too.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.prefab = true;
			return go;
		}

		// One frame of dt seconds (scaled by Time.timeScale for deltaTime); Run steps frames for that long.
		public static void Step(float dt = 0.02f) { Engine.Step(dt); }
		public static void Run(float seconds, float dt = 0.02f)
		{
			int n = (int)Math.Ceiling(seconds / dt - 1e-6);
			for (int i = 0; i < n; i++) Engine.Step(dt);
		}

		// Input for the next frame only.
		public static void PressKey(KeyCode key) { Input.pendingKeys.Add(key); }
		public static void SetTouches(params Touch[] touches) { Input.pendingTouches = touches ?? new Touch[0]; }

		// Writes a line to Output and Lines (used by Debug.Log, toasts, scene loads).
		public static void Print(string line) { Lines.Add(line); if (Output != null) Output(line); }
	}
}

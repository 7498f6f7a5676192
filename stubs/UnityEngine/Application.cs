// Stand-in for UnityEngine.PlayerPrefs (a text file in EngineHost.DataFolder), Resources/TextAsset (files under
// Resources/ beside the game assembly) and Application (scene loading at the end of the frame, platform, language,
// reachability), with the enums RuntimePlatform, SystemLanguage and NetworkReachability.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	// One line per key: key, tab, type letter (i, s), tab, value with \\, \n, \t escaped.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal static string folder;
		const string FileName = "playerprefs.txt";

		internal static void Load(string dir)
		{
			folder = dir;
			values.Clear();
			if (dir == null) return;
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, FileName);
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[0]), v = Unescape(p[2]);
				if (p[1] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
		}

		public static void Save()
		{
			if (folder == null) return;
			Directory.CreateDirectory(folder);
			var sb = new StringBuilder();
			foreach (var kv in values)
			{
				string t = kv.Value is int ? "i" : "s";
				string v = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(kv.Key)).Append('\t').Append(t).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(Path.Combine(folder, FileName), sb.ToString(), Encoding.UTF8);
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		static void Set(string key, object v) { values[key] = v; Save(); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
		internal TextAsset(string text) { this.text = text; }
	}

	public static class Resources
	{
		// A TextAsset read from Resources/<path>.xml or .txt (or .json, .bytes) beside the game assembly; null if none.
		public static Object Load(string path)
		{
			foreach (string ext in new[] { ".xml", ".txt", ".json", ".bytes" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar) + ext);
				if (File.Exists(file))
				{
					TextAsset t = new TextAsset(File.ReadAllText(file, Encoding.UTF8));
					t.name = Path.GetFileName(path);
					return t;
				}
			}
			return null;
		}
	}

	public enum RuntimePlatform { Android = 11 }

	// The languages whose names the game looks for.
	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Korean }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string loadedLevelNameRaw = "";
		public static string loadedLevelName { get { return loadedLevelNameRaw; } }
		public static RuntimePlatform platform { get { return EngineHost.Platform; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.Language; } }
		public static NetworkReachability internetReachability { get { return EngineHost.Reachability; } }

		// Loaded at the end of this frame (or of the next one, when called outside a frame).
		public static void LoadLevel(string name) { Engine.pendingLevel = name; Engine.pendingOp = null; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.pendingLevel = name;
			Engine.pendingOp = new AsyncOperation();
			return Engine.pendingOp;
		}

		public static void Quit() { EngineHost.Print("Application.Quit"); }
	}
}

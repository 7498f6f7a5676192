// The console host: does the engine's part. Sets the data folder, loads obnenia_logo, builds each scene the game loads,
// steps frames of 0.02 s for a number of seconds, taps the title 1 s after it is shown, then prints the progress.
// dotnet run --project example [data-folder (./data)] [seconds (15)]
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		EngineHost.DataFolder = args.Length > 0 ? args[0] : "data";
		float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 15f;
		EngineHost.SceneBuilder = Scenes.Build;
		EngineHost.LoadScene("obnenia_logo");
		int on_title = 0;
		for (int frame = 0; frame < (int)(seconds / 0.02f); frame++)
		{
			EngineHost.Step(0.02f);
			// A player taps the title after looking at it for a second.
			if (Application.loadedLevelName == "title" && ++on_title == 50)
			{
				EngineHost.Print("tap the title");
				GameObject.Find("title_system").GetComponent<title_system>().go_castle();
			}
		}
		gamest g = gamest.Instance;
		EngineHost.Print("gold " + g.gold + ", crystal " + g.crystal + ", max_stage " + g.max_stage);
	}
}

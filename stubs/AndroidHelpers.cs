// Stand-in for the game's Android plugins: UnityAndroidExtras (a toast, written to the host's output) and
// DisableSystemUI (hides the navigation bar; there is none here).
using UnityEngine;

public class UnityAndroidExtras
{
	public static readonly UnityAndroidExtras instance = new UnityAndroidExtras();

	public void makeToast(string message, int length)
	{
		EngineHost.Print("toast: " + message);
	}
}

public static class DisableSystemUI
{
	public static void DisableNavUI() { }
}

// Stand-in for the Google Play Games plugin (namespace GooglePlayGames): PlayGamesPlatform, which Activate makes
// Social.Active. Sign-in succeeds for a local player; a signed-in player's scores are answered true and achievement
// progress is kept and answered true; the leaderboard and achievement screens are written to the host's output.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class Player : ILocalUser
		{
			public bool signedIn;
			public string userName { get { return signedIn ? "Player" : ""; } }
			public Texture2D image { get { return null; } }
			public bool authenticated { get { return signedIn; } }
			public void Authenticate(Action<bool> callback) { signedIn = true; if (callback != null) callback(true); }
		}

		readonly Player player = new Player();
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		PlayGamesPlatform() { }

		public static PlayGamesPlatform Activate()
		{
			PlayGamesPlatform p = Social.Active as PlayGamesPlatform;
			if (p == null) Social.Active = p = new PlayGamesPlatform();
			return p;
		}

		public ILocalUser localUser { get { return player; } }

		public void SignOut() { player.signedIn = false; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (callback != null) callback(player.signedIn);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (player.signedIn) achievements[achievementID] = progress;
			if (callback != null) callback(player.signedIn);
		}

		public void ShowLeaderboardUI() { EngineHost.Print("Google Play Games: leaderboard"); }
		public void ShowAchievementsUI() { EngineHost.Print("Google Play Games: achievements"); }
	}
}

namespace GooglePlayGames.OurUtils
{
	// Only the namespace is used by the game.
	public static class Logger { }
}

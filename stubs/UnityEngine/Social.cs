// Stand-in for UnityEngine.Social and the UnityEngine.SocialPlatforms interfaces. The default Social.Active is a
// plain local platform: its user is not signed in, and every call answers false.
using System;

namespace UnityEngine.SocialPlatforms
{
	/// <summary>
	/// Only userName and image are declared here, while Unity's IUserProfile also has id, isFriend
	/// and state.
	/// </summary>
	public interface IUserProfile
	{
		string userName { get; }
		Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI();
		void ShowAchievementsUI();
	}

	// No local service here: sign-in fails, reports are refused.
	public class Local : ISocialPlatform
	{
		class User : ILocalUser
		{
			public string userName { get { return ""; } }
			public Texture2D image { get { return null; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
		}
		readonly User user = new User();
		public ILocalUser localUser { get { return user; } }
		public void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
		public void ShowLeaderboardUI() { EngineHost.Print("Social: no leaderboard UI"); }
		public void ShowAchievementsUI() { EngineHost.Print("Social: no achievements UI"); }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	// Only the namespace is used by the game.
	public static class GameCenterPlatform { }
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		static ISocialPlatform s_Active;
		public static ISocialPlatform Active
		{
			get { return s_Active ?? (s_Active = new Local()); }
			set { s_Active = value; }
		}
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		internal static void Reset() { s_Active = null; }
	}
}

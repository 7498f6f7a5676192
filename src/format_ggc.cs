/*
 * Activates the Google Play Games platform and starts sign-in when the object starts, ignoring
 * whether sign-in succeeds.
 */
using System;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

	public class format_ggc : MonoBehaviour {
		
		static Action<bool> alm;
		public string leaderboard="YOUR_LEADERBOARD_ID"; 
		
		
		
		void Start () {
			// Activate the Google Play Games platform
			PlayGamesPlatform.Activate();
		    Social.localUser.Authenticate((bool success) => {
			});
		}

		void Update(){

		}
	}

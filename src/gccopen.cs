using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class gccopen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void view(){
		
		Social.ShowLeaderboardUI();
		Android_quit_macro.exit_status=0;
	}
	public void viewachi(){
		
		Social.ShowAchievementsUI();
		Android_quit_macro.exit_status=0;
	}
	
	public void logout(){
	}
}

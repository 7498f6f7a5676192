using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class ggc : MonoBehaviour {

	// login
	public void InitializeGPGS()
	{
		bLogin = false;
		
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		
	}
	
	// login
	public void LoginGPGS()
	{
		if( !Social.localUser.authenticated )
		{
			Social.localUser.Authenticate(LoginCallBackGPGS);
		}
	}
	
	// login
	public void LoginCallBackGPGS(bool result)
	{
		// if login success, result will be true
		// if login fail, result will be false
		
		bLogin = result;
	}
	
	// login
	public void LogoutGPGS()
	{
		if( Social.localUser.authenticated )
		{
			(Social.Active as PlayGamesPlatform).SignOut();
			bLogin = false;
		}
	}
	
	// get profile photo
	public Texture2D GetImageGPGS()
	{
		if(Social.localUser.authenticated )
		{
			return Social.localUser.image;
		}
		
		return null;
	}
	
	// get profile name
	public string GetNameGPGS()
	{
		if(Social.localUser.authenticated )
		{
			return Social.localUser.userName;
		}
		
		return null;
	}
	
	public bool bLogin { get; set; }
	
	void Awake (){
		InitializeGPGS();
		
	}
	void Start () {

		LoginGPGS();
	}
	
	public void view(){

		Social.ShowLeaderboardUI();

	}
}

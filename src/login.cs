using UnityEngine;

public class login : MonoBehaviour {

	// Use this for initialization
	void Awake () {

	}

	void Start () {

		CUnityAdsManager.InitUnityAds();	
		
		
		gamest.Instance.InitializeGPGS();
		gamest.Instance.LoginGPGS();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void login_fun(){
		gamest.Instance.LoginGPGS();
	}

	public void adddon(){
			
	}
	public void adddon2(){
			
	}
	public void adddon3(){
			
	}
	public void adddon4(){
			
	}
	public void adddon5(){
			
	}
}

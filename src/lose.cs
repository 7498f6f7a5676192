/*
 * Runs the defeat screen. Each enable saves game state and clears the reward label, and from the
 * second enable on it also stops background music and plays a defeat sound. Update keeps it
 * centered on its GUI camera. The castle and retry buttons pay out battle_system.collected_coin,
 * doubled when buy_2x_gold is 1, then load a scene; chosen lets only the first choice count.
 */
using UnityEngine;

public class lose : MonoBehaviour {
	
	bool chosen;
	public UILabel temp_label;
	public Animator hero;
	Camera guiCam;
	private Vector3 pos;
	public GameObject soundbg;
	bool enabled_before=false;
	// Use this for initialization
	void Start () {
		hero.Play("result_lose_hero");
	}
	
	void OnEnable(){
		gamest.Instance.save();
		chosen =false;
		// The first enable only sets enabled_before, so the music stop and sound start from the
		// second activation.
		if(enabled_before)
		{
			soundbg.GetComponent<AudioSource>().Stop();
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[1]);
			
		}
		enabled_before=true;
		temp_label.text = "0";
		transform.position = Camera.main.transform.position;
	}
	void OnDisable(){
		
	}
	void Update () {	
		guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);
		// Point 50 pixels above screen centre, turned into world space by the camera that draws
		// this layer.
		pos = guiCam.ScreenToWorldPoint(new Vector3(Screen.width/2,Screen.height/2+50,0));
		transform.position=pos;
		
	}
	public void gocastlefunc(){
		if(!chosen){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			// Any buy_2x_gold value other than 0 or 1 matches no case and pays nothing.
			switch(PlayerPrefs.GetInt("buy_2x_gold")){
			case 0:
				gamest.Instance.gold_plus(battle_system.collected_coin);
				break;
			case 1:
				gamest.Instance.gold_plus(battle_system.collected_coin*2);
				break;
			}
			
			Application.LoadLevelAsync("castle");
			chosen=true;
		}
	}
	public void tryagain(){
		if(!chosen){
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[16]);
			
			switch(PlayerPrefs.GetInt("buy_2x_gold")){
			case 0:
				// Unlike gocastlefunc, this adds to gold directly instead of calling gold_plus.
				gamest.Instance.gold+=(battle_system.collected_coin);
				break;
			case 1:
				gamest.Instance.gold+=(battle_system.collected_coin*2);
				break;
			}
			
			Application.LoadLevelAsync("battle");
			
			chosen=true;
		}
	}
	
	public void lose_get_ad_reward(){
		GameObject.Find("mine").SendMessage("adon","lose");
	}
	/// <summary>
	/// Shows the payout only in the battle scene; elsewhere the label keeps the 0 set in OnEnable.
	/// </summary>
	public void reward(){
		if(Application.loadedLevelName=="battle"){
			switch(PlayerPrefs.GetInt("buy_2x_gold")){
			case 0:
				temp_label.text = battle_system.collected_coin.ToString();
				break;
			case 1:
				temp_label.text = (battle_system.collected_coin*2).ToString();
				break;
			}
		}
	}
}

/*
 * Drives one button of the stage-selection grid. At start it takes its stage number from the
 * digits in its GameObject name, shows that number within the current world and picks a matching
 * monster sprite. Each frame it dims itself unless it is the globally selected stage.
 * selected_stage writes the shared gamest and stage_select_window state only when the stage is
 * unlocked, and plays a different sound otherwise.
 */
using UnityEngine;

public class stage_temp : MonoBehaviour {
	
	public UILabel stage_number;
	public UISprite stage_monster;
	
	
	private int stage;
	void Start () {
		// Strips every non-digit from the object name and then adds one, so a button named "stage
		// (4)" becomes stage 5; a name with no digits makes int.Parse throw.
		stage = int.Parse( System.Text.RegularExpressions.Regex.Replace(name,@"\D","") );
		stage = stage + 1;
		
		gamest.Instance.strb = new System.Text.StringBuilder ();
		// Shows the stage relative to its world at 20 stages per world: stage 45 in world 2
		// displays 45 - 40 = 5.
		gamest.Instance.strb.Append(stage-(stage_select_window.world_global*20));
		stage_number.text =gamest.Instance.strb.ToString ();
		
		gamest.Instance.strb = new System.Text.StringBuilder ();
		gamest.Instance.strb.Append("stage");
		// The format pads the stage to three digits, so stage 7 looks up the sprite stage007.
		gamest.Instance.strb.Append(stage.ToString("000"));
		stage_monster.spriteName = gamest.Instance.strb.ToString();
		stage_monster.MakePixelPerfect();
		stage_monster.transform.localScale= new Vector3(1.5f,1.5f,0f);
	}
	
	void Update () {
		if(stage_select_window.selected_number != stage){
			GetComponent<UISprite>().color= new Color(0.5019608f,0.5019608f,0.5019608f,0.5019608f);
		}else{
			GetComponent<UISprite>().color= Color.white;
		}
	}
	public void selected_stage(){
		// A stage is selectable up to one past max_stage: with max_stage 3, stages 1 to 4 accept
		// the tap and stage 5 plays the other sound.
		if(gamest.Instance.max_stage+1>=stage){
			gamest.Instance.now_stage = stage;
		    stage_select_window.selected_number =stage;	
			
			effect_sound.OBJ_effect.GetComponent<AudioSource>().
			PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[0]);
		}else{
			effect_sound.OBJ_effect.GetComponent<AudioSource>().
			PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[1]);
		}
	}
}

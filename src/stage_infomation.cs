/*
 * Stage info panel showing the stage number, a reward of stage × 100 and a preview sprite.
 * OnEnable selects the stage after the highest cleared one, and stage_info_massege selects a given
 * stage. send_next and send_prev step stage_select_button.stage_phase within 0 to 11 and toggle
 * maps so it gets OnDisable and OnEnable again.
 */
using System.Text;
using UnityEngine;

public class stage_infomation:MonoBehaviour {
	
	public UILabel stage_number;
	public UILabel reworld;
    public GameObject maps;
    public UISprite unit_list_view;

        

	void Awake () {
		
	}
    void Start()
    {
    }
	void  OnEnable(){
        unit_list_view.spriteName = "texticon_stageselect";
		// Below 120 the next stage is chosen, so max 9 gives stage 10 and reward 1000. At 120 or
		// more both values are clamped to 120, so the chain below sees exactly 120.
		if(gamest.Instance.max_stage<120){
			gamest.Instance.now_stage = gamest.Instance.max_stage+1;
			stage_number.text = (gamest.Instance.max_stage+1).ToString();
			reworld.text = ((gamest.Instance.max_stage+1)*100).ToString();
		}
		else if(gamest.Instance.max_stage >= 120)
		{
			gamest.Instance.now_stage = 120;
			gamest.Instance.max_stage = 120;
            stage_number.text = (120).ToString();
			reworld.text = (120*100).ToString();
		}

		// Sprite names span 001 to 060. Stages 1 to 60 use their own number and 61 to 120 reuse 1
		// to 60, so max 100 gives (101 % 61) + 1 = 41, stage041.
		gamest.Instance.strb = new StringBuilder();
        gamest.Instance.strb.Append("stage");
		if(gamest.Instance.max_stage==0){
			gamest.Instance.strb.Append((1).ToString("000"));
		}
		else if(gamest.Instance.max_stage<60)
		{
			gamest.Instance.strb.Append(((gamest.Instance.max_stage+1)%61).ToString("000"));
		}
		else if(gamest.Instance.max_stage>=60 && gamest.Instance.max_stage < 120)
		{
			gamest.Instance.strb.Append(((gamest.Instance.max_stage+1)%61+1).ToString("000"));
		}
		else if(gamest.Instance.max_stage ==120)
		{
			gamest.Instance.strb.Append("060");
		}
        unit_list_view.spriteName = gamest.Instance.strb.ToString();
        unit_list_view.MakePixelPerfect();
        // Scale is set after MakePixelPerfect, so the fixed 4× scale is what remains.
        unit_list_view.transform.localScale = new Vector3(4f, 4f, 0f);
	}

	void Update () {
	}

	public void  stage_info_massege(int _number){

		gamest.Instance.now_stage = _number;
        
		stage_number.text = _number.ToString();
		reworld.text = (_number*100).ToString();
		gamest.Instance.strb = new StringBuilder();
		gamest.Instance.strb.Append("stage");
		// Uses the same mapping as OnEnable: 45 gives stage045, and 75 gives (75 % 61) + 1 = 15,
		// stage015.
		if(_number<=60){
			gamest.Instance.strb.Append((_number%61).ToString("000"));

		}else if(_number>60){
            gamest.Instance.strb.Append((_number % 61 + 1).ToString("000"));
		}
		unit_list_view.spriteName = gamest.Instance.strb.ToString();
        unit_list_view.MakePixelPerfect();
        unit_list_view.transform.localScale = new Vector3(4f, 4f, 0f);
		
	}
	public void send_next()
	{
		if(stage_select_button.stage_phase <11)
		{
			stage_select_button.stage_phase  += 1;
			maps.SetActive(false);
			maps.SetActive(true);
		}
	}
	
	public void send_prev()
	{
		if(stage_select_button.stage_phase >0){
			stage_select_button.stage_phase -=1;
			maps.SetActive(false);
			maps.SetActive(true);
		}
	}

}

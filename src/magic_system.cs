/*
 * Drives one row of the spell upgrade screen, where type selects which of the three options of the
 * spell at spell_number the row shows and raises. Awake builds localized option names and sprite
 * names per spell. While enabled, refresh redraws icon, progress bar, level label and cost every
 * 0.2 s. status_up spends crystals to raise that option's level in gamest.spell_list, or sends
 * npc_comment a message when crystals fall short or the cap is reached. The tables have eight
 * rows, so spell_number must stay within 0 to 7.
 */
using UnityEngine;
using System.Collections;

public class magic_system : MonoBehaviour {

	public GameObject npc_comment;
	UIProgressBar temp_UIProgressBar;
	public UILabel			temp_UILabel_status_name;
	public UISprite			temp_UILabel_status_icon;
	public UILabel			temp_UILabel_upgrade_cost;
	/// <summary>
	/// Static, so every row shares the selected spell and retargets at its next refresh when this
	/// changes.
	/// </summary>
	public static int spell_number;
	/// <summary>
	/// Level caps per spell for options 1 to 3; a cap of 0 blocks any upgrade while the level is 0
	/// or more.
	/// </summary>
	int [,] skillmax = new int [8,3]{{20,5,10},{50,0,0},{20,100,0},{20,10,0},{50,0,0},{20,10,10},{20,5,20},{25,60,0}};
	/// <summary>
	/// Per spell, (base, step) cost pairs for options 1, 2 and 3 sit in columns 0–1, 2–3 and 4–5;
	/// cost = base + step × current level, e.g. spell 0 option 2 at level 3 costs 2000 + 3000 × 3 =
	/// 11000.
	/// </summary>
	int [,] skillcost = new int [8,6]{{100,100,2000,3000,500,500},{200,200,0,0,0,0},{100,100,100,100,0,0},{100,100,500,500,0,0},{50,50,0,0,0,0},{100,100,500,500,500,500},{100,100,2000,3000,200,200},{100,100,100,100,0,0}};
	Spell_option_name[] spell_option_name_list = new Spell_option_name[8];
	Spell_option_img[] spell_option_img_list = new Spell_option_img[8];
	public Type type;
	/// <summary>
	/// Text ids sent by status_up, index 0 when crystals fall short and index 1 at the level cap.
	/// </summary>
	int[] comment = {10170,10365};
	public enum Type{OPTION1,OPTION2,OPTION3};
	// Use this for initialization
	void Awake () {
		temp_UIProgressBar = GetComponent<UIProgressBar>();
		spell_option_name_list[0]=new Spell_option_name(gamest.Instance.lan_list_text_word(10366),gamest.Instance.lan_list_text_word(10367),gamest.Instance.lan_list_text_word(10368));
		// string.Empty marks an option the spell lacks, and refresh hides the icon for such option
		// 2 and 3 slots.
		spell_option_name_list[1]=new Spell_option_name(gamest.Instance.lan_list_text_word(10369),string.Empty,string.Empty);
		spell_option_name_list[2]=new Spell_option_name(gamest.Instance.lan_list_text_word(10366),gamest.Instance.lan_list_text_word(10369),string.Empty);
		spell_option_name_list[3]=new Spell_option_name(gamest.Instance.lan_list_text_word(10366),gamest.Instance.lan_list_text_word(10368),string.Empty);
		spell_option_name_list[4]=new Spell_option_name(gamest.Instance.lan_list_text_word(10368),string.Empty,string.Empty);
		spell_option_name_list[5]=new Spell_option_name(gamest.Instance.lan_list_text_word(10366),gamest.Instance.lan_list_text_word(10370),gamest.Instance.lan_list_text_word(10368));
		spell_option_name_list[6]=new Spell_option_name(gamest.Instance.lan_list_text_word(10366),gamest.Instance.lan_list_text_word(10371),gamest.Instance.lan_list_text_word(10372));
		spell_option_name_list[7]=new Spell_option_name(gamest.Instance.lan_list_text_word(10373),gamest.Instance.lan_list_text_word(10374),string.Empty);
		spell_option_img_list[0]=new Spell_option_img("time","atk_speed","atk");
		spell_option_img_list[1]=new Spell_option_img("shield",string.Empty,string.Empty);
		spell_option_img_list[2]=new Spell_option_img("time","shield",string.Empty);
		spell_option_img_list[3]=new Spell_option_img("time","atk",string.Empty);
		spell_option_img_list[4]=new Spell_option_img("atk",string.Empty,string.Empty);
		spell_option_img_list[5]=new Spell_option_img("time","magicwand","atk");
		spell_option_img_list[6]=new Spell_option_img("time","hp+","hp_spd");
		spell_option_img_list[7]=new Spell_option_img("time","magicwand",string.Empty);
	}
	void OnEnable (){
		// Stopping first keeps a single refresh loop running when the component is enabled again.
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void status_up(){
		
		switch(type){
			case Type.OPTION1:
			// The cap is checked before cost, so at max level the cap message shows even with
			// enough crystals.
			if(gamest.Instance.spell_list[spell_number].option1<skillmax[spell_number,0]){
				// Cost uses the level before the increment, e.g. spell 5 option 1 at level 4 costs
				// 100 + 100 × 4 = 500.
				if(gamest.Instance.crystal>=skillcost[spell_number,0]+skillcost[spell_number,1]*gamest.Instance.spell_list[spell_number].option1){
					gamest.Instance.crystal-=skillcost[spell_number,0]+skillcost[spell_number,1]*gamest.Instance.spell_list[spell_number].option1;
					gamest.Instance.spell_list[spell_number].option1 ++ ;
				}
				else{
					npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[0]));
				}
			}
			else{
				npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[1]));
			}
			break;
			case Type.OPTION2:
			// Same flow with cost columns 2–3; spell 1 has a cap of 0 here, so any non-negative
			// level gets the cap message.
			if(gamest.Instance.spell_list[spell_number].option2<skillmax[spell_number,1]){
				if(gamest.Instance.crystal>=skillcost[spell_number,2]+skillcost[spell_number,3]*gamest.Instance.spell_list[spell_number].option2){
					gamest.Instance.crystal-=skillcost[spell_number,2]+skillcost[spell_number,3]*gamest.Instance.spell_list[spell_number].option2;
					gamest.Instance.spell_list[spell_number].option2 ++ ;
				}
				else{
					npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[0]));
				}
			}
			else{
				npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[1]));
			}
			break;
			case Type.OPTION3:
			// Option 3 uses cost columns 4–5.
			if(gamest.Instance.spell_list[spell_number].option3<skillmax[spell_number,2]){
				if(gamest.Instance.crystal>=skillcost[spell_number,4]+skillcost[spell_number,5]*gamest.Instance.spell_list[spell_number].option3){
					gamest.Instance.crystal-=skillcost[spell_number,4]+skillcost[spell_number,5]*gamest.Instance.spell_list[spell_number].option3;
					gamest.Instance.spell_list[spell_number].option3 ++ ;
				}
				else{
					npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[0]));
				}
			}
			else{
				npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(comment[1]));
			}
			break;
		}
	}
	IEnumerator refresh(){
		// Runs until stopped; OnEnable restarts it.
		while(true){
			switch(type){
				case Type.OPTION1:
					temp_UILabel_status_icon.spriteName=spell_option_img_list[spell_number].option1;
					// The bar shows progress within each block of ten levels: level 7 gives 0.7,
					// levels 10, 20 and so on give a full bar, and level 13 gives 0.3.
					if(gamest.Instance.spell_list[spell_number].option1<10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option1%10*0.1f;
					}
					else if(gamest.Instance.spell_list[spell_number].option1%10==0){
						temp_UIProgressBar.value=1;
					}
					else if(gamest.Instance.spell_list[spell_number].option1>10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option1%10*0.1f;
					}
					// Below the cap it shows name, LV and the next cost; at the cap text 10078 is
					// appended to the name and replaces the cost.
					if(gamest.Instance.spell_list[spell_number].option1<skillmax[spell_number,0]){
						temp_UILabel_status_name.text=spell_option_name_list[spell_number].option1+" LV"+gamest.Instance.spell_list[spell_number].option1;
						// Every row takes its font size from text id 10366.
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						// Same formula as status_up, so the shown price matches what a click
						// charges.
						temp_UILabel_upgrade_cost.text=(skillcost[spell_number,0]+skillcost[spell_number,1]*gamest.Instance.spell_list[spell_number].option1).ToString();
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					else{
						gamest.Instance.strb = new System.Text.StringBuilder();
						gamest.Instance.strb.Append(spell_option_name_list[spell_number].option1);
						gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(10078));
						temp_UILabel_status_name.text=gamest.Instance.strb.ToString();
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						temp_UILabel_upgrade_cost.text=gamest.Instance.lan_list_text_word(10078);
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					break;
				case Type.OPTION2:
					// An empty option name scales the icon to zero, and a named option restores it
					// to full size.
					if(spell_option_name_list[spell_number].option2==string.Empty){
						temp_UILabel_status_icon.transform.localScale=new Vector3(0,0,0);
					}
					else{
						temp_UILabel_status_icon.transform.localScale=new Vector3(1,1,1);
					}
					temp_UILabel_status_icon.spriteName=spell_option_img_list[spell_number].option2;
					if(gamest.Instance.spell_list[spell_number].option2<10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option2%10*0.1f;
					}
					else if(gamest.Instance.spell_list[spell_number].option2%10==0){
						temp_UIProgressBar.value=1;
					}
					else if(gamest.Instance.spell_list[spell_number].option2>10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option2%10*0.1f;
					}
					if(gamest.Instance.spell_list[spell_number].option2<skillmax[spell_number,1]){
						temp_UILabel_status_name.text=spell_option_name_list[spell_number].option2+" LV"+gamest.Instance.spell_list[spell_number].option2;
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						temp_UILabel_upgrade_cost.text=(skillcost[spell_number,2]+skillcost[spell_number,3]*gamest.Instance.spell_list[spell_number].option2).ToString();
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					else{
						gamest.Instance.strb = new System.Text.StringBuilder();
						gamest.Instance.strb.Append(spell_option_name_list[spell_number].option2);
						gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(10078));
						temp_UILabel_status_name.text=gamest.Instance.strb.ToString();
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						temp_UILabel_upgrade_cost.text=gamest.Instance.lan_list_text_word(10078);
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					break;
				case Type.OPTION3:
					// Same hiding rule for option 3.
					if(spell_option_name_list[spell_number].option3==string.Empty){
						temp_UILabel_status_icon.transform.localScale=new Vector3(0,0,0);
					}
					else{
						temp_UILabel_status_icon.transform.localScale=new Vector3(1,1,1);
					}
					temp_UILabel_status_icon.spriteName=spell_option_img_list[spell_number].option3;
					if(gamest.Instance.spell_list[spell_number].option3<10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option3%10*0.1f;
					}
					else if(gamest.Instance.spell_list[spell_number].option3%10==0){
						temp_UIProgressBar.value=1;
					}
					else if(gamest.Instance.spell_list[spell_number].option3>10){
						temp_UIProgressBar.value=gamest.Instance.spell_list[spell_number].option3%10*0.1f;
					}
					if(gamest.Instance.spell_list[spell_number].option3<skillmax[spell_number,2]){
						temp_UILabel_status_name.text=spell_option_name_list[spell_number].option3+" LV"+gamest.Instance.spell_list[spell_number].option3;
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						temp_UILabel_upgrade_cost.text=(skillcost[spell_number,4]+skillcost[spell_number,5]*gamest.Instance.spell_list[spell_number].option3).ToString();
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					else{
						gamest.Instance.strb = new System.Text.StringBuilder();
						gamest.Instance.strb.Append(spell_option_name_list[spell_number].option3);
						gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(10078));
						temp_UILabel_status_name.text=gamest.Instance.strb.ToString();
						temp_UILabel_status_name.fontSize=gamest.Instance.lan_list_text_size(10366);
						temp_UILabel_upgrade_cost.text=gamest.Instance.lan_list_text_word(10078);
						temp_UILabel_upgrade_cost.fontSize=gamest.Instance.lan_list_text_size(10366);
					}
					break;
				
			}
			// The 0.2 s poll picks up level and spell_number changes without explicit refresh
			// calls.
			yield return new WaitForSeconds(0.2f);
		}
	}
	
}

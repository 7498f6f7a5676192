/*
 * Shows the stat sheet for the unit picked by support_status.unit_number and lets the player buy
 * that unit with gold. Every frame, Update rebuilds four status labels from shared gamest.Instance
 * data: the unit's grade and reduce_time, the unit_strong and unit_cooltime tables, and two
 * hero_equip slots. It then picks which of three views is visible from the selected number and its
 * unit_but_list ownership flag. unit_get is the purchase action: it spends gold, sets that flag
 * and writes the unit into the first summon slot holding 99, so the next Update switches from the
 * buy panel to the stat view.
 */
using UnityEngine;
using System.Text;
using System.Xml.Serialization;

public class unit_has : MonoBehaviour {
	/// <summary>
	/// Panel activated while the selected unit is one of indices 0 to 8 and not yet owned, and
	/// hidden in every other case.
	/// </summary>
	public GameObject buy_call;
	/// <summary>
	/// Panel activated only when the selected number is above 8, which has no price in
	/// hire_buy_cost and no stat formulas.
	/// </summary>
	public GameObject comingsoon;
	/// <summary>
	/// Receives the description for an unbought unit, filled through gamest.Instance.autotextsetup
	/// with the matching hire_info id.
	/// </summary>
	public UILabel temp_UILabel_info;
	/// <summary>
	/// Shows the hire_buy_cost price of the selected unbought unit as plain digits.
	/// </summary>
	public UILabel temp_UILabel_cost;
	/// <summary>
	/// Update writes these four labels in a fixed order. Index 0 and 2 get truncated integers, 1
	/// gets a value with a "%" suffix, and 3 gets a cooldown with an "s" suffix. The array needs at
	/// least four elements or the writes throw.
	/// </summary>
	public UILabel[] status_label;
	
	/// <summary>
	/// Gold price per unit index, with nine entries covering indices 0 to 8. Both the displayed
	/// cost and the check and deduction in unit_get read this table, so changing an entry changes
	/// all three.
	/// </summary>
	int[] hire_buy_cost = new int[]{100,500,500,1000,1000,2000,3000,3000,5000};
	
	
	//text 10313 ~ 10322
	int[] hire_info = new int[]{10313,10314,10315,10316,10317,10318,10319,10320,10321,10322};
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each case from 0 to 8 runs the same four formulas on unit_list[n]; only the two base
		// multipliers for labels 0 and 2 differ per unit. A number outside 0 to 9 matches no case
		// and leaves the labels as they were. Text is rebuilt every frame, so changes to the
		// shared gamest data appear without any refresh call.
		switch(support_status.unit_number){
		// The shared gamest.Instance.strb is replaced with a fresh builder before each label
		// because AppendFormat adds to whatever the builder already holds. Without the reset, the
		// four texts would run together.
		case 0 :
			//first
			gamest.Instance.strb = new StringBuilder();
			// Label 0 is base × unit_strong[grade] × (1 + hero_equip[7] × 1%), cast to int so any
			// fraction is dropped. With base 50, unit_strong 2.0 and hero_equip[7] = 10 it gives
			// 50 × 2 × 1.1 = 110. unit_grade is used as an index here, so it must lie inside
			// unit_strong.
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(50f*gamest.Instance.unit_strong[gamest.Instance.unit_list[0].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			// Label 1 gives half a point per grade, plus a quarter point per hero_equip[7] level.
			// Mathf.Min caps grade at 100, so the grade part tops out at 50. Grade 40 with
			// hero_equip[7] = 10 gives 20 + 2.5 = 22.5; there is no cast, so the fraction stays.
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[0].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			// Label 2 has the same shape as label 0 but its own base and 2% per hero_equip[7]
			// level: base 500, unit_strong 2.0 and hero_equip[7] = 10 give 500 × 2 × 1.2 = 1200.
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(500f*gamest.Instance.unit_strong[gamest.Instance.unit_list[0].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			// Label 3 takes the base cooldown from unit_cooltime[n] and cuts it by 3% per
			// reduce_time point and 1.5% per hero_equip[3] level. Both cuts are subtracted from 1
			// rather than multiplied. Cooltime 10, reduce_time 5 and hero_equip[3] = 10 give 10 ×
			// (1 − 0.15 − 0.15) = 7.
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[0]*(1-(gamest.Instance.unit_list[0].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same four formulas as case 0 on unit_list[1], with bases 50 for label 0 and 300 for
		// label 2.
		case 1 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(50f*gamest.Instance.unit_strong[gamest.Instance.unit_list[1].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[1].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(300f*gamest.Instance.unit_strong[gamest.Instance.unit_list[1].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[1]*(1-(gamest.Instance.unit_list[1].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[2], with bases 85 and 750.
		case 2 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(85f*gamest.Instance.unit_strong[gamest.Instance.unit_list[2].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[2].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(750f*gamest.Instance.unit_strong[gamest.Instance.unit_list[2].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[2]*(1-(gamest.Instance.unit_list[2].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[3], with bases 60 and 250.
		case 3 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(60f*gamest.Instance.unit_strong[gamest.Instance.unit_list[3].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[3].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(250f*gamest.Instance.unit_strong[gamest.Instance.unit_list[3].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[3]*(1-(gamest.Instance.unit_list[3].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[4], with bases 95 and 200.
		case 4 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(95f*gamest.Instance.unit_strong[gamest.Instance.unit_list[4].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[4].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(200f*gamest.Instance.unit_strong[gamest.Instance.unit_list[4].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[4]*(1-(gamest.Instance.unit_list[4].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[5], with bases 85 and 300.
		case 5 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(85f*gamest.Instance.unit_strong[gamest.Instance.unit_list[5].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[5].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(300f*gamest.Instance.unit_strong[gamest.Instance.unit_list[5].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[5]*(1-(gamest.Instance.unit_list[5].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[6], with base 1000 for both label 0 and label 2.
		case 6 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(1000f*gamest.Instance.unit_strong[gamest.Instance.unit_list[6].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[6].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(1000f*gamest.Instance.unit_strong[gamest.Instance.unit_list[6].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[6]*(1-(gamest.Instance.unit_list[6].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[7], with bases 50 and 1800.
		case 7 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(50f*gamest.Instance.unit_strong[gamest.Instance.unit_list[7].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[7].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(1800f*gamest.Instance.unit_strong[gamest.Instance.unit_list[7].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[7]*(1-(gamest.Instance.unit_list[7].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Same formulas on unit_list[8], with bases 85 and 800.
		case 8 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),(int)(85f*gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.01f))));
			status_label[0].text = gamest.Instance.strb.ToString();
			status_label[0].fontSize = gamest.Instance.lan_list_text_size(10075);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),((0.5f*Mathf.Min(100,gamest.Instance.unit_list[8].unit_grade))+(gamest.Instance.hero_equip[7]*0.25f)));
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			status_label[1].fontSize = gamest.Instance.lan_list_text_size(10076);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),(int)(800f*gamest.Instance.unit_strong[gamest.Instance.unit_list[8].unit_grade]*(1+(gamest.Instance.hero_equip[7]*0.02f))));
			status_label[2].text = gamest.Instance.strb.ToString();
			status_label[2].fontSize = gamest.Instance.lan_list_text_size(10074);
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10323),(gamest.Instance.unit_cooltime[8]*(1-(gamest.Instance.unit_list[8].reduce_time*0.03f)-(gamest.Instance.hero_equip[3]*0.015f))));
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			status_label[3].fontSize = gamest.Instance.lan_list_text_size(10323);
			break;
		// Index 9 reads no unit_list data. Each label gets fixed literal text ending in "???",
		// appended directly instead of being looked up by text id, with the same suffixes as the
		// other cases. fontSize is not set, so each label keeps the size from the last unit shown.
		case 9 :
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.Append("공격력 ???");			
			status_label[0].text = gamest.Instance.strb.ToString();
			
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.Append("방어력 ???");
			gamest.Instance.strb.Append("%");
			status_label[1].text = gamest.Instance.strb.ToString();
			
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.Append("생명력 ???");
			status_label[2].text = gamest.Instance.strb.ToString();
			
			
			gamest.Instance.strb = new StringBuilder();
			gamest.Instance.strb.Append("쿨타임 ???");
			gamest.Instance.strb.Append("s");
			status_label[3].text = gamest.Instance.strb.ToString();
			
			
			break;
		}
		
		// For numbers from 0 up, exactly one of three branches runs: an unowned unit from 0 to 8
		// shows the buy panel, an owned one shows the stats, and 9 or above shows comingsoon. The
		// checks against 9 keep unit_but_list, hire_buy_cost and hire_info indexed only within 0
		// to 8.
		if(support_status.unit_number < 9 && !gamest.Instance.unit_but_list[support_status.unit_number]){
			buy_call.SetActive(true);
			comingsoon.SetActive(false);
			// A zero scale shrinks this object and its children to nothing without deactivating
			// it. Update therefore keeps running and can switch to the owned branch as soon as a
			// purchase sets the flag.
			transform.localScale = new Vector3(0,0,0);
			
			// Cost and description are set again every frame while the unit is unowned. The
			// description id for unit n is hire_info[n], that is 10313 + n.
			temp_UILabel_cost.text = hire_buy_cost[support_status.unit_number].ToString();
			gamest.Instance.autotextsetup(temp_UILabel_info, hire_info[support_status.unit_number]);
		}else if(support_status.unit_number < 9 && gamest.Instance.unit_but_list[support_status.unit_number]){
			buy_call.SetActive(false);
			comingsoon.SetActive(false);
			transform.localScale = new Vector3(1,1,1);
		}else if(support_status.unit_number > 8){
			buy_call.SetActive(false);
			comingsoon.SetActive(true);
			transform.localScale = new Vector3(0,0,0);
		}
	}
	/// <summary>
	/// Purchase action for the selected unit; nothing in this class calls it. The guard makes it do
	/// nothing when gold is short or the unit is already owned, so a repeated press cannot charge
	/// twice.
	/// </summary>
	public void unit_get(){
		if(gamest.Instance.gold >= hire_buy_cost[support_status.unit_number] && !gamest.Instance.unit_but_list[support_status.unit_number]){
			// Example: with 600 gold, buying unit 1 (cost 500) leaves 100, and the flag set on the
			// next line blocks any further charge.
			gamest.Instance.gold -= hire_buy_cost[support_status.unit_number];
			gamest.Instance.unit_but_list[support_status.unit_number] = true;
			// Writes the unit number into the first slot holding 99 and then stops, so at most one
			// slot is filled per purchase. If no slot holds 99, the gold is still spent and the
			// unit is still marked owned, but it goes into no slot.
			for(int i=0; i < gamest.Instance.unit_summon_number.Length; i++){
				if(gamest.Instance.unit_summon_number[i] == 99){
					gamest.Instance.unit_summon_number[i] = support_status.unit_number;
					break;
				}
			}
		}
		
		
	}
}

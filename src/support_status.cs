/*
 * Shows and sells upgrades of three stats of one unit, the stat being picked by each instance's
 * type: unit_grade, skill_level and reduce_time. Every frame Update reads the unit at the static
 * unit_number in gamest.Instance.unit_list, fills the progress bar, and writes a localized name
 * with the current level plus the next price, or fixed texts at the cap. status_up applies the
 * same caps and prices, takes gold or crystal from gamest.Instance, raises the level by one and
 * sends a localized reply to npc_comment.
 */
using UnityEngine;

public class support_status : MonoBehaviour
{
	UIProgressBar temp_UIProgressBar;
	public GameObject npc_comment;
	
	//0 강화수치, 1 스킬제한, 2 재사용대기시간
	int[] skillmax = {0,40,10,0,10,10,0,20,0}; // unit_number
	
	/// <summary>
	/// 200 prices, one per level 0 to 199; the charge is a fifth of the entry at the current level,
	/// so grade 0 costs 100/5 = 20 gold and grade 10 costs 650/5 = 130. The grade cap of 200 keeps
	/// the index in range.
	/// </summary>
	int[] unit_cost = {
		100,150,200,250,300,350,400,450,500,550,650,750,850,950,1050,1150,1250,1350,1450,1550,
		1700,1850,2000,2150,2300,2450,2600,2750,2900,3050,3250,3450,3650,3850,4050,4250,4450,4650,4850,5050,
		5300,5550,5800,6050,6300,6550,6800,7050,7300,7550,7850,8150,8450,8750,9050,9350,9650,9950,10250,10550,
		10950,11350,11750,12150,12550,12950,13350,13750,14150,14550,15050,15550,16050,16550,17050,17550,18050,18550,19050,19550,
		20150,20750,21350,21950,22550,23150,23750,24350,24950,25550,26250,26950,27650,28350,29050,29750,30450,31150,31850,32550,
		33450,34350,35250,36150,37050,37950,38850,39750,40650,41550,42650,43750,44850,45950,47050,48150,49250,50350,51450,52550,
		53850,55150,56450,57750,59050,60350,61650,62950,64250,65550,67050,68550,70050,71550,73050,74550,76050,77550,79050,80550,
		82250,83950,85650,87350,89050,90750,92450,94150,95850,97550,99550,101550,103550,105550,107550,109550,111550,113550,115550,117550,
		119550,121550,123550,125550,127550,129550,131550,133550,135550,137550,139550,141550,143550,145550,147550,149550,151550,153550,155550,157550,
		159550,161550,163550,165550,167550,169550,171550,173550,175550,177550,179550,181550,183550,185550,187550,189550,191550,193550,195550,197550};

	/// <summary>
	/// Text ids: index 0 fills the cost label at any cap, and indices 1, 2 and 3 name the capped
	/// grade, skill level and reduce_time in that order.
	/// </summary>
	int[] str_master = {10078,10324,10325,10326};
	
	public UILabel temp_UILabel_status_name; 
	public UILabel temp_UILabel_upgrade_cost;

	/// <summary>
	/// Static, so all instances show the same unit; this class never assigns it, and Update does
	/// nothing while it exceeds 8, the last index of skillmax.
	/// </summary>
	public static int unit_number;

	public enum Type{
		UPGRADE,
		SKILL_LEVEL,
		REDUCETIME
	}
	public Type type;

	private void Start()
	{
		temp_UIProgressBar = GetComponent<UIProgressBar>();
	}
	void Update(){		
		if(unit_number>8) return;
		switch(type){
			case Type.UPGRADE:
				// The bar shows progress inside each block of ten levels: grade 7 gives 0.7, grade
				// 20 a full bar since 20 % 10 is 0, and grade 23 drops back to 0.3.
				if(gamest.Instance.unit_list[unit_number].unit_grade < 10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].unit_grade%10)*0.1f;
				}else if(gamest.Instance.unit_list[unit_number].unit_grade%10 == 0){
					temp_UIProgressBar.value = 1;
				}else if(gamest.Instance.unit_list[unit_number].unit_grade>10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].unit_grade%10)*0.1f;
				}
				
				if(gamest.Instance.unit_list[unit_number].unit_grade <200){
					// A new StringBuilder replaces the shared gamest.Instance.strb before each
					// text, so nothing built earlier is carried over.
					gamest.Instance.strb = new System.Text.StringBuilder();
					gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10092),gamest.Instance.unit_list[unit_number].unit_grade);
					temp_UILabel_status_name.text = gamest.Instance.strb.ToString();
					// All three cases take the font size from text 10092, whichever text is shown.
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					
					gamest.Instance.strb = new System.Text.StringBuilder();
					gamest.Instance.strb.Append(unit_cost[gamest.Instance.unit_list[unit_number].unit_grade]/5);
					temp_UILabel_upgrade_cost.text = gamest.Instance.strb.ToString();
				}else{
					temp_UILabel_status_name.text = gamest.Instance.lan_list_text_word(str_master[1]);
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					temp_UILabel_upgrade_cost.text = gamest.Instance.lan_list_text_word(str_master[0]);
				}
				break;	
			case Type.SKILL_LEVEL :
				if(gamest.Instance.unit_list[unit_number].skill_level < 10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].skill_level%10)*0.1f;
				}else if(gamest.Instance.unit_list[unit_number].skill_level%10 == 0){
					temp_UIProgressBar.value = 1;
				}else if(gamest.Instance.unit_list[unit_number].skill_level>10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].skill_level%10)*0.1f;
				}
				

				// skillmax holds the skill cap per unit; units with an entry of 0 (units 0, 3, 6
				// and 8) always show the capped texts and are refused by status_up. Skill prices
				// reuse unit_cost, so skill level 5 costs 350/5 = 70 gold.
				if(gamest.Instance.unit_list[unit_number].skill_level < skillmax[unit_number]){
					gamest.Instance.strb = new System.Text.StringBuilder();
					gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10093),gamest.Instance.unit_list[unit_number].skill_level);
					temp_UILabel_status_name.text =  gamest.Instance.strb.ToString();
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					
					gamest.Instance.strb = new System.Text.StringBuilder();
					gamest.Instance.strb.Append(unit_cost[gamest.Instance.unit_list[unit_number].skill_level]/5);
					temp_UILabel_upgrade_cost.text = gamest.Instance.strb.ToString();
					
				}else{
					temp_UILabel_status_name.text =  gamest.Instance.lan_list_text_word(str_master[2]);
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					temp_UILabel_upgrade_cost.text =  gamest.Instance.lan_list_text_word(str_master[0]);
				}
				break;
			case Type.REDUCETIME :
				// Same per-ten bar as above; level 10, the cap, shows a full bar.
				if(gamest.Instance.unit_list[unit_number].reduce_time < 10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].reduce_time%10)*0.1f;
				}else if(gamest.Instance.unit_list[unit_number].reduce_time%10 == 0){
					temp_UIProgressBar.value = 1;
				}else if(gamest.Instance.unit_list[unit_number].reduce_time>10){
					temp_UIProgressBar.value = (gamest.Instance.unit_list[unit_number].reduce_time%10)*0.1f;
				}			

				if(gamest.Instance.unit_list[unit_number].reduce_time<10){
					gamest.Instance.strb = new System.Text.StringBuilder();
					gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10094),gamest.Instance.unit_list[unit_number].reduce_time);
					temp_UILabel_status_name.text = gamest.Instance.strb.ToString();
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					
					// Priced in crystal: 500 plus 50 per level already bought, so level 3 shows
					// 650 and level 9, the last one that can be bought, shows 950.
					temp_UILabel_upgrade_cost.text = (500+gamest.Instance.unit_list[unit_number].reduce_time*50).ToString();	
				}else{
					temp_UILabel_status_name.text =  gamest.Instance.lan_list_text_word(str_master[3]);
					temp_UILabel_status_name.fontSize = gamest.Instance.lan_list_text_size(10092);
					temp_UILabel_upgrade_cost.text =  gamest.Instance.lan_list_text_word(str_master[0]);
				}
				break;
		}		
	}
	/// <summary>
	/// Each case checks the cap, then the balance; only when both pass is the currency taken and
	/// the level raised, so a refused purchase changes nothing. The reply is text 10097 after a
	/// purchase, 10096 when the balance is short and 10098 at the cap, delivered through
	/// SendMessage to receive_massage.
	/// </summary>
	public void status_up(){
		switch(type){
			case Type.UPGRADE:
				if(gamest.Instance.unit_list[unit_number].unit_grade < 200){
					// The price comes from the level before the increment, the same figure Update
					// displayed.
					if(gamest.Instance.gold>=unit_cost[gamest.Instance.unit_list[unit_number].unit_grade]/5){
						gamest.Instance.gold -= unit_cost[gamest.Instance.unit_list[unit_number].unit_grade]/5;
						gamest.Instance.unit_list[unit_number].unit_grade++;
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10097));
					}else{
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10096));
					}
				}else{
					npc_comment.SendMessage("receive_massage",gamest.Instance.lan_list_text_word(10098));
				}
				break;
			case Type.SKILL_LEVEL :
				if(gamest.Instance.unit_list[unit_number].skill_level < skillmax[unit_number]){
					if(gamest.Instance.gold>=unit_cost[gamest.Instance.unit_list[unit_number].skill_level]/5){
						gamest.Instance.gold -= unit_cost[gamest.Instance.unit_list[unit_number].skill_level]/5;
						gamest.Instance.unit_list[unit_number].skill_level++;
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10097));
					}else{
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10096));
					}
				}else{
					npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10098));
				}
				break;
			case Type.REDUCETIME :
				if(gamest.Instance.unit_list[unit_number].reduce_time < 10){
					if(gamest.Instance.crystal>=500+gamest.Instance.unit_list[unit_number].reduce_time*50){
						gamest.Instance.crystal -= 500+gamest.Instance.unit_list[unit_number].reduce_time*50;
						gamest.Instance.unit_list[unit_number].reduce_time++;	
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10097));
					}else{
						npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10096));
					}
				}else{
					npc_comment.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(10098));
				}
				break;
		}
	}	
}

/*
 * Runs one of five summon buttons, picking its slot in gamest.Instance.unit_summon_number by the
 * GameObject's name. That slot's value is an index into the parent summon_list for a unit prefab
 * and a preview model. Start finds the unit, shows its model and fills the cooldown timer so the
 * button begins ready. Update advances the timer and progress bar while the hero is alive and, if
 * the autosummon toggle is on, spawns the unit once the cooldown has passed; OnClick spawns it by
 * hand. Both paths reset the same timer, so they share one cooldown.
 */
using UnityEngine;

public class summon_system : MonoBehaviour {

	/// <summary>
	/// Its now_hp gates all of Update: at zero or below, the cooldown stops advancing and
	/// autosummon stops, though OnClick still works.
	/// </summary>
	public hero_control hero_velue;
	/// <summary>
	/// Read every frame in Update; when its value is true the unit spawns automatically each time
	/// the cooldown passes.
	/// </summary>
	public UIToggle autosummon;
	/// <summary>
	/// The parent GameObject, which must carry a summon_list component; Start reads both prefab
	/// lists from it.
	/// </summary>
	GameObject summon_list_obj;
	GameObject unit;
	GameObject unit_model;
	/// <summary>
	/// Instance of unit_model parented under pos, so the preview moves with the button.
	/// </summary>
	GameObject temp_model;
	GameObject pos;
	/// <summary>
	/// Seconds elapsed since the last summon. It is compared against the effective cooldown, which
	/// is recomputed from live gamest values each time, so changes to reduce_time or equipment
	/// apply at once.
	/// </summary>
	float cooltime_buffer;
	/// <summary>
	/// The first UIProgressBar found among this button's children, shown only while the cooldown is
	/// running.
	/// </summary>
	UIProgressBar temp_UIProgressBar;
	GameObject temp_obj;
	/// <summary>
	/// Scale given to the progress bar on every summon. Its z of 0 is applied along with x and y.
	/// </summary>
	Vector3 bar_scale;

	// Use this for initialization
	void Awake () { 
	
	}

	/// <summary>
	/// Runs once. If the slot is empty or the name matches no case, unit stays null and Update and
	/// OnClick then do nothing for the lifetime of this button.
	/// </summary>
	void Start () {
		temp_UIProgressBar = GetComponentInChildren<UIProgressBar>();
		temp_UIProgressBar.gameObject.SetActive(false);
		bar_scale = new Vector3(0.7f,0.7f,0f);
		summon_list_obj = transform.parent.gameObject;
		pos = transform.FindChild("model_pos").gameObject;
		// Each case differs only in the slot index (0 to 4); a maintainer changing one case must
		// change all five the same way.
		switch (gameObject.name) {
		case "summon_button1":
			// A slot value of 99 or more leaves unit null, which marks the button as empty.
			if (gamest.Instance.unit_summon_number[0] < 99) {
				unit = summon_list_obj.GetComponent<summon_list>().summon_unit_list[gamest.Instance.unit_summon_number[0]];
				unit_model = summon_list_obj.GetComponent<summon_list>().summon_unit_list_model[gamest.Instance.unit_summon_number[0]];
				// Effective cooldown is base cooldown times (1 - reduce_time*0.03 -
				// hero_equip[3]*0.015). With base 10, reduce_time 5 and hero_equip[3] 2, that is
				// 10 * (1 - 0.15 - 0.03) = 8.2 seconds. Setting the timer to this value makes the
				// first summon available right away.
				cooltime_buffer = gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[0]]* (1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[0]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f);
			}
			break;
			
		case "summon_button2":
			if (gamest.Instance.unit_summon_number[1] < 99) {
				unit = summon_list_obj.GetComponent<summon_list>().summon_unit_list[gamest.Instance.unit_summon_number[1]];
				unit_model = summon_list_obj.GetComponent<summon_list>().summon_unit_list_model[gamest.Instance.unit_summon_number[1]];
				cooltime_buffer = gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[1]]* (1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[1]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f);
			}
			break;
			
		case "summon_button3":
			if (gamest.Instance.unit_summon_number[2] < 99) {
				unit = summon_list_obj.GetComponent<summon_list>().summon_unit_list[gamest.Instance.unit_summon_number[2]];
				unit_model = summon_list_obj.GetComponent<summon_list>().summon_unit_list_model[gamest.Instance.unit_summon_number[2]];
				cooltime_buffer = gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[2]]* (1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[2]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f);
			}
			break;
			
		case "summon_button4":
			if (gamest.Instance.unit_summon_number[3] < 99) {
				unit = summon_list_obj.GetComponent<summon_list>().summon_unit_list[gamest.Instance.unit_summon_number[3]];
				unit_model = summon_list_obj.GetComponent<summon_list>().summon_unit_list_model[gamest.Instance.unit_summon_number[3]];
				cooltime_buffer = gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[3]]* (1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[3]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f);
			}
			break;
			
		case "summon_button5":
			if (gamest.Instance.unit_summon_number[4] < 99) {
				unit = summon_list_obj.GetComponent<summon_list>().summon_unit_list[gamest.Instance.unit_summon_number[4]];
				unit_model = summon_list_obj.GetComponent<summon_list>().summon_unit_list_model[gamest.Instance.unit_summon_number[4]];
				cooltime_buffer = gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[4]]* (1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[4]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f);
			}
			break;
	
		default:
			break;
		}
		// The preview model is created only for a filled slot. It spawns at model_pos with the
		// same rotation.
		if(unit != null){
		temp_model = (GameObject)Instantiate(unit_model,pos.transform.position,pos.transform.rotation);
		temp_model.transform.parent = pos.transform;
		}
		else{
			return;
		}
	}
	void OnEnable(){
	}
	// Update is called once per frame
	void Update () {
		if(hero_velue.now_hp>0){
			if(unit == null){
				return;
			}
			// Same five-way dispatch as Start. The first block only advances the timer and updates
			// the bar; spawning happens in the autosummon block below.
			switch (gameObject.name) {
			case "summon_button1":
				if(gamest.Instance.unit_summon_number[0] < gamest.Instance.unit_but_list.Length){ //소환된상태가 99일때는 그 소환유닛칸이 차지않아서 배열을 벗어나서 문제가생김
				if(cooltime_buffer <= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[0]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[0]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){ //쿨타임이 다돌아갈때까지만 체크해주면됨
					// The bar is switched on each frame the cooldown is still running, including
					// the first frame after a reset.
					temp_UIProgressBar.gameObject.SetActive(true);
					cooltime_buffer += Time.deltaTime;
					// Fill fraction is elapsed over effective cooldown. For example, 4.1 s into an
					// 8.2 s cooldown gives 0.5. Because the test above uses <=, the frame that
					// crosses the limit can push the value slightly above 1.
					temp_UIProgressBar.value = cooltime_buffer/(gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[0]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[0]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f));
				}
				else{
					// Once the timer is past the cooldown it stops growing, so it stays just above
					// the limit until a summon resets it.
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				break;
				
			case "summon_button2":
				if(gamest.Instance.unit_summon_number[1] < gamest.Instance.unit_but_list.Length){
				if(cooltime_buffer <= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[1]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[1]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){ //쿨타임이 다돌아갈때까지만 체크해주면됨
					temp_UIProgressBar.gameObject.SetActive(true);
					cooltime_buffer += Time.deltaTime;
					temp_UIProgressBar.value = cooltime_buffer/(gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[1]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[1]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f));
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				break;
				
			case "summon_button3":
				if(gamest.Instance.unit_summon_number[2] < gamest.Instance.unit_but_list.Length){
				if(cooltime_buffer <= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[2]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[2]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){ //쿨타임이 다돌아갈때까지만 체크해주면됨
					temp_UIProgressBar.gameObject.SetActive(true);
					cooltime_buffer += Time.deltaTime;
					temp_UIProgressBar.value = cooltime_buffer/(gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[2]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[2]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f));
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				break;
				
			case "summon_button4":
				if(gamest.Instance.unit_summon_number[3] < gamest.Instance.unit_but_list.Length){
				if(cooltime_buffer <= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[3]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[3]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){ //쿨타임이 다돌아갈때까지만 체크해주면됨
					temp_UIProgressBar.gameObject.SetActive(true);
					cooltime_buffer += Time.deltaTime;
					temp_UIProgressBar.value = cooltime_buffer/(gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[3]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[3]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f));
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				break;
				
			case "summon_button5":
				if(gamest.Instance.unit_summon_number[4] < gamest.Instance.unit_but_list.Length){
				if(cooltime_buffer <= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[4]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[4]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){ //쿨타임이 다돌아갈때까지만 체크해주면됨
					temp_UIProgressBar.gameObject.SetActive(true);
					cooltime_buffer += Time.deltaTime;
					temp_UIProgressBar.value = cooltime_buffer/(gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[4]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[4]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f));
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				}
				else{
					temp_UIProgressBar.gameObject.SetActive(false);
				}
				break;
	            
			default:
				break;
			}
			if(autosummon.value){ //자동소환설정이 되어있으면 유닛이 스폰됨
				switch (gameObject.name) {
				case "summon_button1":
					// Strict > here against >= in OnClick. Right after Start the timer equals the
					// cooldown exactly, so autosummon waits one Update tick for it to pass, while
					// a click works at once.
					if(cooltime_buffer > gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[0]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[0]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
						// Resetting to 0 restarts the cooldown. The <= test above then becomes
						// true again, so the bar reappears next frame.
						cooltime_buffer = 0;
						temp_UIProgressBar.transform.localScale = bar_scale;
						// The spawn point is this_point.summon_pos, not the button's position. The
						// rotation is the button's.
						temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
						// Spawned units are gathered under heros_party.self.
						temp_obj.transform.parent = heros_party.self.transform;
					}
					break;
						
				case "summon_button2":
					if(cooltime_buffer > gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[1]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[1]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
						cooltime_buffer = 0;
						temp_UIProgressBar.transform.localScale = bar_scale;
						temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
						temp_obj.transform.parent = heros_party.self.transform;
					}
					break;
						
				case "summon_button3":
					if(cooltime_buffer > gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[2]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[2]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
						cooltime_buffer = 0;
						temp_UIProgressBar.transform.localScale = bar_scale;
						temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
						temp_obj.transform.parent = heros_party.self.transform;
					}
					break;
						
				case "summon_button4":
					if(cooltime_buffer > gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[3]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[3]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
						cooltime_buffer = 0;
						temp_UIProgressBar.transform.localScale = bar_scale;
						temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
						temp_obj.transform.parent = heros_party.self.transform;
					}
					break;
						
				case "summon_button5":
					if(cooltime_buffer > gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[4]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[4]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
						cooltime_buffer = 0;
						temp_UIProgressBar.transform.localScale = bar_scale;
						temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
						temp_obj.transform.parent = heros_party.self.transform;
					}
					break;
		            
				default:
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Called on a click of this button. It ignores hero HP and the autosummon toggle, and spawns
	/// only if the shared timer has reached the effective cooldown; otherwise the click does
	/// nothing.
	/// </summary>
	void OnClick () {
		if (unit == null) {
			return;
		}
		switch (gameObject.name) {
		case "summon_button1":
			// A timer exactly equal to the cooldown counts as ready, which is the state Start
			// leaves the button in.
			if (cooltime_buffer >= gamest.Instance.unit_cooltime [gamest.Instance.unit_summon_number [0]] * (1 - gamest.Instance.unit_list [gamest.Instance.unit_summon_number [0]].reduce_time * 0.03f - gamest.Instance.hero_equip [3] * 0.015f)) {
				cooltime_buffer = 0;
				temp_UIProgressBar.transform.localScale = bar_scale;
				temp_obj = (GameObject)Instantiate (unit, this_point.summon_pos, transform.rotation);
				temp_obj.transform.parent = heros_party.self.transform;

			}
			break;
				
		case "summon_button2":
				if(cooltime_buffer >= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[1]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[1]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
					cooltime_buffer = 0;
					temp_UIProgressBar.transform.localScale = bar_scale;
					temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
					temp_obj.transform.parent = heros_party.self.transform;
				}
				break;
				
		case "summon_button3":
			if(cooltime_buffer >= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[2]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[2]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
				cooltime_buffer = 0;
				temp_UIProgressBar.transform.localScale = bar_scale;
				temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
				temp_obj.transform.parent = heros_party.self.transform;
			}
			break;
				
		case "summon_button4":
			if(cooltime_buffer >= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[3]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[3]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
				cooltime_buffer = 0;
				temp_UIProgressBar.transform.localScale = bar_scale;
				temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
				temp_obj.transform.parent = heros_party.self.transform;
			}
			break;
				
		case "summon_button5":
			if(cooltime_buffer >= gamest.Instance.unit_cooltime[gamest.Instance.unit_summon_number[4]]*(1-gamest.Instance.unit_list[gamest.Instance.unit_summon_number[4]].reduce_time*0.03f-gamest.Instance.hero_equip[3]*0.015f)){
				cooltime_buffer = 0;
				temp_UIProgressBar.transform.localScale = bar_scale;
				temp_obj = (GameObject)Instantiate(unit,this_point.summon_pos,transform.rotation);
				temp_obj.transform.parent = heros_party.self.transform;
			}
			break;
            
		default:
			break;
		}
	}
}

/*
 * The smithy's upgrade. change_up chooses the item (hero_equip index) that equip_up works on and
 * forge_img_change shows that item in the forge. equip_up spends a daily free upgrade (PlayerPrefs
 * free_upgrade) or else crystals, then succeeds with the shown chance (+1); a failure costs a level
 * unless the protection check is on and a protection ticket (protect_arms) is left, which is then used.
 * The blacksmith hammers meanwhile; set_blacksmith_motion calls motion_init at the end of the motion.
 */
using UnityEngine;

public class equip_item : MonoBehaviour {

	public GameObject[] forge_items;
	public UILabel chance_label;
	public UILabel cost_label;
	public UIToggle protect_check;
	public Animator blacksmith;

	int select_number;
	int chance = 50;

	void Update () {
		chance_label.text = chance + "%";
		cost_label.text = cost().ToString();
	}

	int cost(){
		return 100 + gamest.Instance.hero_equip[select_number] * 100;
	}

	public void change_up(int _number){
		select_number = _number;
	}

	public void forge_img_change(int _number){
		for(int a=0; a<forge_items.Length; a++){
			forge_items[a].SetActive(a == _number);
		}
	}

	public void equip_up(){
		if(PlayerPrefs.GetInt("free_upgrade") > 0){
			PlayerPrefs.SetInt("free_upgrade", PlayerPrefs.GetInt("free_upgrade") - 1);
		}else if(gamest.Instance.crystal >= cost()){
			gamest.Instance.crystal -= cost();
		}else{
			return;
		}

		if(Random.Range(0, 100) < chance){
			gamest.Instance.hero_equip[select_number]++;
		}else if(protect_check.value && gamest.Instance.protect_arms > 0){
			gamest.Instance.protect_arms--;
		}else if(gamest.Instance.hero_equip[select_number] > 0){
			gamest.Instance.hero_equip[select_number]--;
		}
		blacksmith.SetBool("forge", true);
		gamest.Instance.save();
	}

	public void motion_init(){
		blacksmith.SetBool("forge", false);
	}
}

/*
 * Runs one summon slot, indexed by order_number into gamest unit_summon_number, where 99 marks an
 * empty slot. When enabled it shows a small preview model of the assigned unit. in_value places
 * the currently selected summon_add.number in this slot, empties any other slot holding it, then
 * toggles the parent to rebuild previews.
 */
using UnityEngine;

public class add_button : MonoBehaviour {
	public int order_number;
	public GameObject models;
	private GameObject preview_model;
	void Start () {
	}

//갭변경에 따른 추가 슬롯 생성.
	void OnEnable(){
		// No preview is made when the slot holds 99 or more, or holds unit_but_list.Length+1.
		if(gamest.Instance.unit_summon_number[order_number]!=gamest.Instance.unit_but_list.Length+1&&gamest.Instance.unit_summon_number[order_number]<99){
			preview_model= (GameObject)Instantiate(models.GetComponent<summon_add>().summon_unit_list_model[gamest.Instance.unit_summon_number[order_number]],transform.position+new Vector3(0f,0.03f,0f),transform.rotation);
			// Scaled to a quarter size with zero depth.
			preview_model.transform.localScale=new Vector3(0.25f,0.25f,0.0f);
		}
	}

	//해당 유닛들 모두 제거
	void OnDisable(){
		if(preview_model!=null){
			Destroy(preview_model);
		}
	}
	
	void Update () {
	
	}

	//갭 동일화 처리.
	public void in_value(int _value){
		
		// A unit may sit in only one slot, so every other slot already holding it is reset to 99.
		for(int a=0;a<gamest.Instance.unit_summon_number.Length;a++){
			if(gamest.Instance.unit_summon_number[a]==summon_add.number){
				gamest.Instance.unit_summon_number[a]=99;
			}
		}
		
		gamest.Instance.unit_summon_number[order_number]=summon_add.number;
		// Toggling the parent off and on runs OnDisable and OnEnable on the slot buttons beneath
		// it, which destroys old previews and creates the new ones.
		this.gameObject.transform.parent.gameObject.SetActive(false);
		this.gameObject.transform.parent.gameObject.SetActive(true);
	}
}

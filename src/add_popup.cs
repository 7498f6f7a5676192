/*
 * Runs one unit choice button and its arrow marker. The static key records the last chosen
 * unit_number and is shared by every instance, starting at 99. add_on sets that key and
 * summon_add.number, which add_button.in_value reads. A coroutine polls every 0.3 seconds for as
 * long as the object is enabled.
 */
using UnityEngine;
using System.Collections;

public class add_popup : MonoBehaviour {
	public static int key=99;
	public GameObject popup_add;
	public int unit_number;	
	public GameObject arrow;
	public Sprite[] arrow_img;
	
	void OnEnable(){
		StartCoroutine("refresh");
	}
	
	void OnDisable(){
		StopCoroutine("refresh");
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

//화살표 표시 처리.
	public void add_on(){
		summon_add.number=unit_number;
		key=unit_number;
	}

//화살표 위치 표시.
	public void popup_oc(){
		if(set_arrow.arrow_key){
			popup_add.SetActive(true);
		}else if(!set_arrow.arrow_key){
			// popup_add is shown or hidden to follow set_arrow.arrow_key.
			popup_add.SetActive(false);
		}
	}

	public void popup_off(){
		popup_add.SetActive(false);
	}

//유닛 위치 및 화살표 위치 동적 처리.
	IEnumerator refresh(){

		while(true){

			// The button is shown at 1.3 scale when its unit_but_list entry is true; otherwise it
			// is hidden by zero scale.
			if(gamest.Instance.unit_but_list[unit_number]){
				transform.localScale=new Vector3(1.3f,1.3f,1);
			}else if(!gamest.Instance.unit_but_list[unit_number])
			{
				transform.localScale=new Vector3(0,0,0);
			}

			// If this button is selected but arrow_key is false, neither branch runs and the
			// sprite is left as it was.
			if(key==unit_number&&set_arrow.arrow_key){
				arrow.GetComponent<SpriteRenderer>().sprite=arrow_img[1];
			}else if(key!=unit_number){
				arrow.GetComponent<SpriteRenderer>().sprite=arrow_img[0];
			}
			yield return new WaitForSeconds(0.3f);
		}
	}
}

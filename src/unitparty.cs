using UnityEngine;

public class unitparty : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GetComponent<UILabel>().text = "경고 : 파티원이 없습니다.";
	}
	
	void OnEnable(){
		for(int i=0; i< gamest.Instance.unit_summon_number.Length;++i){
			if(gamest.Instance.unit_summon_number[i]!=10){
				gameObject.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

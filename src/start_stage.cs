using UnityEngine;

public class start_stage : MonoBehaviour {
	
	public GameObject satge_table;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void select_mesage () {
		
		if(gamest.Instance.now_stage>0){
			satge_table.SetActive(true);
			satge_table.SendMessage("stage_massege",gamest.Instance.now_stage);
		}
		
		
	}
}

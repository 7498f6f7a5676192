/*
 * stage_formating clones stage_seed and adds the copy to this object's UIGrid.
 */
using UnityEngine;

public class setup_stage:MonoBehaviour {

	public GameObject stage_seed;
	void Start () {
	}

	void Update () {
	
	}
	public void stage_formating(int world_number){
		GameObject stage = (GameObject)(Instantiate(stage_seed));
		GetComponent<UIGrid>().AddChild(stage.transform);
	}
}

/*
 * Each frame shows the stage reward as now_stage times 50, so stage 7 shows 350.
 */
using UnityEngine;

public class reward_text:MonoBehaviour {

	void Start () {
	}

	void Update () {
		GetComponent<UILabel>().text = (gamest.Instance.now_stage * 50).ToString();
	}
}

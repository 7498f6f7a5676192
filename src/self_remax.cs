/*
 * Shows the MAX sprite once mine_max_upgrade reaches 19 and upbt otherwise, rechecked every frame.
 */
using UnityEngine;

public class self_remax : MonoBehaviour {
	
	//===============================
	void Start () {
	
	}
	
	//===============================
	void Update () {
		if(gamest.Instance.mine_max_upgrade >= 19){
			GetComponent<UISprite>().spriteName = "MAX";
		}
		else{
			GetComponent<UISprite>().spriteName = "upbt";
		}
	}
}

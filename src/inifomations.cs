/*
 * Writes a fixed Korean message into the attached UILabel once at Start.
 */
using UnityEngine;



public class inifomations : MonoBehaviour {


	
	void Start () {
		GetComponent<UILabel>().text="강화 확률은 50%이고, 성공시 +1 or 실패시 -1 됩니다.";
	}
	
	void Update () {
		
	}
	
	
}

/*
 * Shows the shared gold amount in a UILabel, refreshing every 0.2 seconds while enabled, and shows
 * the ex object when the buy_2x_gold flag is 1.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class gold : MonoBehaviour {
	public GameObject ex;
	UILabel UILabel_text;
	
	void Awake() {
		UILabel_text = GetComponent<UILabel>();
	}
	
	void OnEnable() {
		// Stopping by name first keeps a single refresh loop running when the object is
		// re-enabled.
		StopCoroutine("refresh");
		StartCoroutine("refresh");
		// Values other than 0 or 1 leave ex in its current state.
		switch(PlayerPrefs.GetInt("buy_2x_gold")){
			case 0:
			ex.SetActive(false);
			break;
			case 1:
			ex.SetActive(true);
			break;
		}
	}

	void Update() {
		
	}

IEnumerator refresh() {
	while(true) {
 		UILabel_text.text = string.Empty;
		
		// Clamps the shared gold to 0 through 999999999 before display, so this loop also corrects
		// out-of-range values in gamest.
		gamest.Instance.gold = Mathf.Min(999999999,gamest.Instance.gold);
		gamest.Instance.gold = Mathf.Max(0,gamest.Instance.gold);
  		
  		gamest.Instance.strb = new System.Text.StringBuilder();
  		gamest.Instance.strb.Append(gamest.Instance.gold);	
  		UILabel_text.text = gamest.Instance.strb.ToString();
  		
        yield return new WaitForSeconds(0.2f);
	}
}
}

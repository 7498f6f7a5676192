/*
 * Fills shop tab labels at start. The first label gets localized text through
 * gamest.autotextsetup, and labels 5 to 8 show the four mileage values in order.
 */
using UnityEngine;

public class tap1_text : MonoBehaviour {
	
	public UILabel[] text_list;
	
	private int[] str_list = new int[5]{ 10171,10172,10172,10172,10172   };
	// Use this for initialization
	void Start () {
		
		for (int i = 0; i <5; ++i) {
			switch (i) {
			case 0:
				// Only index 0 is set; cases 1 to 4 do nothing, so those labels keep their scene
				// text.
				gamest.Instance.autotextsetup (text_list [i],str_list [i]);
				break;
			case 1:
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			}
		}
		
		
		
		for (int i = 5; i <9; ++i) {
			switch (i) {
			case 5:
			case 6:
			case 7:
			case 8:
				
				gamest.Instance.strb = new System.Text.StringBuilder ();
				// Offsetting by 5 maps label 5 to mileage[0], up to label 8 showing mileage[3].
				gamest.Instance.strb.Append(gamest.Instance.mileage[i-5]);
				text_list [i].text = gamest.Instance.strb.ToString();
				break;
			}
		}
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

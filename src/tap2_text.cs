/*
 * Fills the second shop tab's labels at start from gamest. Labels 0 to 2 get localized text and
 * font sizes, and labels 3 and 4 get localized format strings filled with an amount derived from
 * max_stage. Labels 5 to 9 show cashbyitem entries 0 to 4.
 */
using UnityEngine;

public class tap2_text : MonoBehaviour {
	
	public UILabel[] text_list;
	
	private int[] str_list = new int[5]{ 10176,10177,10178,10179,10180  };
	
	// Use this for initialization
	void Start () {
		
		// text_list needs at least ten labels, while str_list holds only five ids, which covers
		// indexes 0 to 4.
		for (int i = 0; i <10; ++i) {
			if (i < 3) {
				gamest.Instance.strb = new System.Text.StringBuilder ();
				gamest.Instance.strb.Append (gamest.Instance.lan_list_text_word (str_list [i]));
				text_list [i].text = gamest.Instance.strb.ToString ();
				text_list [i].fontSize =gamest.Instance.lan_list_text_size(str_list [i]);
			}else if(i == 3){
				gamest.Instance.strb = new System.Text.StringBuilder ();
				// The base is 100 + (max_stage - 1) * max_stage * 5, times 10 here: with max_stage
				// 3 that is (100 + 2 * 15) * 10 = 1300.
				gamest.Instance.strb.AppendFormat (gamest.Instance.lan_list_text_word (str_list [i]),((100+(gamest.Instance.max_stage-1)*(gamest.Instance.max_stage*5))*10));
				text_list [i].text = gamest.Instance.strb.ToString ();
				text_list [i].fontSize =gamest.Instance.lan_list_text_size(str_list [i]);
			}else if(i == 4){
				gamest.Instance.strb = new System.Text.StringBuilder ();
				// Uses the same base as label 3 but times 4: with max_stage 3 that is 130 * 4 =
				// 520.
				gamest.Instance.strb.AppendFormat (gamest.Instance.lan_list_text_word(str_list[i]),((100+(gamest.Instance.max_stage-1)*(gamest.Instance.max_stage*5))*4));
				text_list [i].text = gamest.Instance.strb.ToString ();
				text_list [i].fontSize =gamest.Instance.lan_list_text_size(str_list [i]);
			}else if(i > 4){
				text_list [i].text = gamest.Instance.cashbyitem[i-5].ToString ();
			}
			
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

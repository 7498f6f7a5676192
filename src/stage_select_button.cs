/*
 * Each button stands for stage stage_phase * 10 + number, and the shared static stage_phase shifts
 * every button by pages of ten. On enable it labels itself with that stage and places the chess
 * marker on the next stage to play. A press forwards the stage to info_table only if it is
 * unlocked.
 */
using UnityEngine;

public class stage_select_button : MonoBehaviour
{
	private GameObject selected_target;

	public int number;

	public  static int stage_phase=0;

	public GameObject chess;

	private UILabel stage_count_label;

	private GameObject chess_obj;

	// Use this for initialization
	void Start ()
	{
		selected_target = GameObject.Find ("info_table");
	}

	void OnDisable() {
		Destroy (chess_obj);
	}

	void OnEnable() {

		if (chess_obj != null && chess_obj.activeSelf==true) {
			Destroy (chess_obj);
		}

		if (gamest.Instance.max_stage < 120) {
			// The marker goes on max_stage + 1, e.g. phase 2, number 3 is stage 23 and shows the
			// marker when max_stage is 22. At 120 or more it stays on stage 120.
			if (stage_phase*10+number == gamest.Instance.max_stage+1) {
				chess_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				chess_obj.transform.parent = transform;
			} else if(gamest.Instance.max_stage == 0 && stage_phase*10+number == 1) { 
				chess_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				chess_obj.transform.parent = transform;
			}
		} else if (gamest.Instance.max_stage >= 120) {
			if (stage_phase*10+number == 120) {
				chess_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				chess_obj.transform.parent = transform;
			}
		}

		GetComponent<UISprite> ().spriteName = "stage_round0";
		stage_count_label = transform.FindChild ("stage_number").GetComponent<UILabel> ();
		gamest.Instance.strb = new System.Text.StringBuilder ();
		gamest.Instance.strb.Append (stage_phase*10+number);
		stage_count_label.text = gamest.Instance.strb.ToString ();
	}



	// Update is called once per frame
	void Update ()
	{

	}

	public void send_number () {
		
		// Stages up to max_stage + 1 can be opened, e.g. max_stage 22 allows 23 but not 24.
		if (gamest.Instance.max_stage+1 >=  stage_phase*10+number) {
			selected_target.SendMessage ("stage_info_massege", stage_phase*10+number);
		}
	}
}

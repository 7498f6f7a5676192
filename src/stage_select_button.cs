using UnityEngine;

public class stage_select_button : MonoBehaviour
{
	private GameObject selected_target;

	public int number;

	public  static int stage_phase=0;

	public GameObject chess;

	private UILabel temp_UILabel_stage_count;

	private GameObject temp_obj;

	// Use this for initialization
	void Start ()
	{
		selected_target = GameObject.Find ("info_table");
	}

	void OnDisable() {
		Destroy (temp_obj);
	}

	void OnEnable() {

		if (temp_obj != null && temp_obj.activeSelf==true) {
			Destroy (temp_obj);
		}

		if (gamest.Instance.max_stage < 120) {
			if (stage_phase*10+number == gamest.Instance.max_stage+1) {
				temp_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				temp_obj.transform.parent = transform;
			} else if(gamest.Instance.max_stage == 0 && stage_phase*10+number == 1) { 
				temp_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				temp_obj.transform.parent = transform;
			}
		} else if (gamest.Instance.max_stage >= 120) {
			if (stage_phase*10+number == 120) {
				temp_obj = (GameObject)(Instantiate (chess, transform.position, transform.rotation));
				temp_obj.transform.parent = transform;
			}
		}

		GetComponent<UISprite> ().spriteName = "stage_round0";
		temp_UILabel_stage_count = transform.FindChild ("stage_number").GetComponent<UILabel> ();
		gamest.Instance.strb = new System.Text.StringBuilder ();
		gamest.Instance.strb.Append (stage_phase*10+number);
		temp_UILabel_stage_count.text = gamest.Instance.strb.ToString ();
	}



	// Update is called once per frame
	void Update ()
	{

	}

	public void send_number () {
		
		if (gamest.Instance.max_stage+1 >=  stage_phase*10+number) {
			selected_target.SendMessage ("stage_info_massege", stage_phase*10+number);
		}
	}
}

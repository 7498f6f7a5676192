/*
 * Drives a stage confirmation panel. While shown it hides the board piece, and it restores the
 * piece when hidden. It fills in the chosen stage number and intro text, and either loads the
 * battle scene or closes itself.
 */
using UnityEngine;

public class stage_select : MonoBehaviour
{
	private GameObject hero_chess;
	private string[] stage_info = {"당신의 나라에 좀비가 출현했습니다.\n당신은 좀비를 무찌르고\n영지민들을 구해야 합니다."
	};

	void Awake() {

	}

	void OnEnable() {
		// The piece is looked up by its clone name on every enable, so a missing piece just leaves
		// the field null and skips both toggles.
		hero_chess = GameObject.Find ("hero_chess(Clone)");
		if (hero_chess != null) {
			hero_chess.SetActive (false);
		}
	}

	void OnDisable() {
		if (hero_chess != null) {
			hero_chess.SetActive (true);
		}
        
	}

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public  void stage_massege(int _number)
	{
		transform.FindChild ("main/title").GetComponent<UILabel> ().text = _number.ToString ();
		transform.FindChild ("main/info").GetComponent<UILabel> ().text = stage_info[0];
	}

	public  void yes()
	{
		Application.LoadLevel ("battle");
	}

	public  void no ()
	{
		gameObject.SetActive (false);
	}
}

using UnityEngine;

public class stage_viewer : MonoBehaviour
{
	private UILabel temp_UILabel;
	
	// Use this for initialization
	void Start ()
	{
		temp_UILabel = GetComponent<UILabel> ();
		gamest.Instance.strb = new System.Text.StringBuilder ();
		gamest.Instance.strb.Append (gamest.Instance.now_stage - stage_select_window.world_global*20);
		temp_UILabel.text = gamest.Instance.strb.ToString ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

using UnityEngine;

public class stage_viewer : MonoBehaviour
{
	private UILabel label;
	
	// Use this for initialization
	void Start ()
	{
		label = GetComponent<UILabel> ();
		gamest.Instance.strb = new System.Text.StringBuilder ();
		gamest.Instance.strb.Append (gamest.Instance.now_stage - stage_select_window.world_global*20);
		label.text = gamest.Instance.strb.ToString ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

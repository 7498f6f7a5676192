/*
 * Skip button for tutorial events; what it does depends on the loaded scene.
 */
using UnityEngine;

public class skip_event : MonoBehaviour {
	public GameObject destroyall;
	void Start () {
	}

	void Update () {

	}
	public void eventskip()
	{
		// In the castle, below stage 5 it starts the next stage, so max 2 starts stage 3. At 5 it
		// enters mine 0 if that floor is not yet cleared, or else ends the tutorial and hides the
		// event panel. Above 5 nothing happens.
		if(Application.loadedLevelName == "castle")
		{
			if(gamest.Instance.max_stage<5){
				gamest.Instance.now_stage = gamest.Instance.max_stage+1;
				Application.LoadLevel("battle");
			}
			else if(gamest.Instance.max_stage == 5 && gamest.Instance.mine_floor[0] == false){
				gamest.Instance.now_mine = 0;
				Application.LoadLevel("minebattle");
			}
			else if(gamest.Instance.max_stage ==5 && gamest.Instance.mine_floor[0] == true){
				PlayerPrefs.SetString("tutorial","end");
				transform.parent.parent.gameObject.SetActive(false);
			}		}
		else if(Application.loadedLevelName == "battle")
		{
			destroyall.SetActive(false);
			transform.parent.parent.gameObject.SetActive(false);
		}
	}
}

/*
 * Handles the hardware back key from the camera object. The static exit_status, written by other
 * scripts such as set_castle, selects which window the next Escape press closes; 0 opens the exit
 * popup. camera_look suspends all key handling. mine_move blocks repeated mine transitions for 1.2
 * s through the sleep coroutines. key, set through menu_key, decides whether npc_on and mine_on
 * show or hide their objects in the castle scene.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Camera))]
public class Android_quit_macro : MonoBehaviour {
	
	
	public static bool camera_look = false;
	
	bool key = false;
	bool mine_move = false;
	
	public GameObject popup_exit;
	public GameObject npcs;
	public GameObject mine;
	
	
	public static GameObject maincamara;
	public static int exit_status = 0;
	
	public GameObject[] control_windows;
	
	//====================================
	void Awake () {
		maincamara = gameObject;
		DisableSystemUI.DisableNavUI();
	}
	
	//====================================
	void Start () {
		camera_look = false;
	}

	//====================================
	void OnEnable(){
		// Restores normal time and clears exit_status, so a newly enabled scene starts with no
		// window marked open.
		Time.timeScale = 1f;
		exit_status = 0;
		
	}
	
	//====================================
	void Update () {
		
		if(camera_look){
			return;
		}
		
		if(Input.GetKeyDown(KeyCode.Escape)) {
			// Any active toggle in group 1 is switched off before the window handling below.
			UIToggle active_toggle = UIToggle.GetActiveToggle(1);
			if(active_toggle != null){
				active_toggle.Set(false);
			}
			// Most cases close their windows and return to 0. Case 3 drops to 2, so the next press
			// closes the window beneath it. Case 7 is ignored while mine_move is set and leaves
			// the reset to sleep2. Unlisted values do nothing.
			switch(exit_status){
					case 0:
						exit();
					break;
					case 1:
						control_windows[0].SendMessage("no");
						exit_status = 0;
					break;	
					
					case 2:
						control_windows[1].GetComponent<set_able>().object_third_off();
						exit_status = 0;
					break;				
					
					case 3:
						control_windows[2].GetComponent<set_able>().object_change();
						exit_status = 2;
					break;	

					case 4:
						control_windows[3].GetComponent<set_disable>().self_off();
						control_windows[4].GetComponent<set_able>().object_change();
						exit_status = 0;
					break;	

					case 5:
						control_windows[5].GetComponent<set_disable>().self_off();
						exit_status = 0;
					break;	
					case 6:
						control_windows[3].GetComponent<set_disable>().self_off();
						control_windows[3].GetComponent<set_able>().object_change();
						exit_status = 0;
					break;	
					case 7:
						if(!mine_move){
							control_windows[6].GetComponent<mine_system>().gocastle();
							control_windows[7].GetComponent<set_able>().object_change();
							control_windows[7].GetComponent<exit_button>().menu_exit();
							StartCoroutine(sleep2(1.2f));
						}
					break;				
					case 8:
						exit_status = 0;
					break;	
			}
		}
		
		if(Input.GetKeyDown(KeyCode.Home) || Input.GetKeyDown(KeyCode.Menu)){
			return;
		}
		
	}

	//===========================================
	void OnApplicationFocus(bool focusStatus) {
		
	}
	
	//===========================================
	void OnApplicationPause(bool focusStatus) {
		
	}	
	
	//===============================
	public void menu_key(bool _key){
		key = _key;
		
	}
	//===============================
	public void change_mine_key(){

		// Calls during the 1.2 s lock are ignored, so rapid taps start only one transition.
		if(!mine_move){
			StartCoroutine(sleep(1.2f));
		}
		

	}	
	
	//===============================
	public void npc_on(){
		// Only in the castle scene; npcs is shown when key is false and hidden when it is true.
		if(Application.loadedLevelName == "castle"){
			npcs.SetActive(!key);
		}
		
	}	
	
	//===============================
	public void mine_on(){
		if(Application.loadedLevelName == "castle"){
			mine.SetActive(!key);
		}
		
	}	
	
	//===============================
	public void exit(){
		// Opening the exit popup also hides the castle NPCs.
		popup_exit.SetActive(true);
		
		if(Application.loadedLevelName == "castle"){
			npcs.SetActive(false);
		}
	}		
	
	
	//===============================
	IEnumerator sleep(float time) {
		mine_move = true;
		yield return new WaitForSeconds(time);	
		mine_move = false;
	}		
	

	//===============================
	IEnumerator sleep2(float time) {
		
		mine_move = true;
		
		yield return new WaitForSeconds(time);	
		
		mine_move = false;
		exit_status = 0;
	}			
}

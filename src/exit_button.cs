/*
 * Exit button of the menus opened over the castle or the mine view: menu_exit closes every window in
 * menus. Android_quit_macro calls it for the back key when exit_status is 7.
 */
using UnityEngine;

public class exit_button : MonoBehaviour {
	public GameObject[] menus;

	//===============================
	public void menu_exit(){
		for(int i = 0; i < menus.Length; i++){
			menus[i].SetActive(false);
		}
	}
}

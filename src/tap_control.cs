/*
 * Switches a two-tab shop window. Each tab method swaps the window sprite, resets the shared
 * scroll view and shows one tab object while hiding the other; enabling the window always opens it
 * on the first tab.
 */
using UnityEngine;

public class tap_control : MonoBehaviour {
	
	public GameObject[] tap_list;
	
	public UIScrollView temp_scr;
	void Start () {
	
	}
	
	void OnEnable () {
	
		GetComponent<UISprite>().spriteName = "window_shop_1";
		tap_list[0].SetActive(true);
		tap_list[1].SetActive(false);
	}
	
	void Update () {
		
	}
	public void tap1on () {
		GetComponent<UISprite>().spriteName = "window_shop_1";
		// A drag amount of 0,0 returns the scroll view to its start, so the newly shown tab does
		// not open scrolled.
		temp_scr.SetDragAmount(0f,0f,false);
		tap_list[0].SetActive(true);
		tap_list[1].SetActive(false);
	}
	public void tap2on () {
		GetComponent<UISprite>().spriteName = "window_shop_2";
		temp_scr.SetDragAmount(0f,0f,false);
		tap_list[1].SetActive(true);
		tap_list[0].SetActive(false);
	}
	
	
}

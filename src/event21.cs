/*
 * Selects mine 0, hides the scroll view and opens gomine_window.
 */
using UnityEngine;

public class event21 : MonoBehaviour {

    public GameObject gomine_window;
    public  GameObject  scrollview;

    public void gomine()
    {
        gamest.Instance.now_mine = 0;
        scrollview.SetActive(false);
        gomine_window.SetActive(true);
    }

}

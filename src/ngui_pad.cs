/*
 * Declares a shared static axis vector; the click and press handlers here are empty.
 */
using UnityEngine;


public class ngui_pad:MonoBehaviour {
    public static Vector2 axis;
	void Start () {
	}

	void Update () {
	
	}

    private void OnClick()
    {
      
    }
    private void OnPress()
    {
        
    }
  
}

/*
 * Collapses its own transform and sizes its GUI texture to a square one tenth of the screen width.
 * Each frame it logs the screen position of every touch in the frame that touch begins.
 */
using UnityEngine;

public class dpad : MonoBehaviour {
     
    public static Vector2 axis;
     
    void Start () {
        transform.position = Vector3.zero;
        transform.localScale = Vector3.zero;
         
        guiTexture.pixelInset = new Rect (0,0,Screen.width*0.1f,Screen.width*0.1f);
    }
     
    void Update () {
            int count = Input.touchCount;
             
            // Loop though each touch
            if (Input.touchCount > 0) {
                for (int i = 0; i < count; i++) {
         
                    // Get the touch
                    Touch t = Input.GetTouch(i);
                    if(t.phase==TouchPhase.Began)
                    {
                        Debug.Log(t.position);
                    }
                }
            }
    } 
}

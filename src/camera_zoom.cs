/*
 * Drives an orthographic camera with touch: one moving finger drags the view, and two moving
 * fingers pinch to zoom. Panning scales with the orthographic size, so a zoomed-in camera moves
 * less per pixel. After each drag the position is clamped so the view stays inside a box of about
 * ±1.8 by ±1 world units. Pinching changes the size by half the change in finger spacing per
 * second, kept between 0.1 and 1.
 */
using UnityEngine;

public class camera_zoom : MonoBehaviour
{
    public UILabel testlabel;

    Vector2 finger_first;
    Vector2 finger_distance;
    Vector2 last_finger_distance;

    float finger_delta;

    /// <summary>
    /// Set true in Start; Update does nothing while it is false.
    /// </summary>
    static bool oncastle;

    void Start()
    {
        oncastle = true;

    }

    void Update()
    {
        if (oncastle)
        {
            if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
               
                
            }
            else if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // The -1 makes content follow the finger; example: a 10-pixel drag at size 0.5 in
                // a 1/60 s frame moves the camera about 0.017 units the opposite way.
                transform.Translate((new Vector3(Input.GetTouch(0).deltaPosition.x * Time.smoothDeltaTime * 0.2f * (GetComponent<Camera>().orthographicSize), Input.GetTouch(0).deltaPosition.y * Time.smoothDeltaTime * 0.2f * (GetComponent<Camera>().orthographicSize), 0)) * -1);
                
                // Keeps the view's vertical edge within ±1: at size 0.4 the centre may sit between
                // -0.6 and 0.6.
                if (transform.position.y >= 0)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.Min(1 - GetComponent<Camera>().orthographicSize, transform.position.y), transform.position.z);
                }
                else if (transform.position.y <= 0)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.Max(-1 + GetComponent<Camera>().orthographicSize, transform.position.y), transform.position.z);
                }

                if (transform.position.x >= 0)
                {
                    // Half-width is size times aspect; at size 0.5 and aspect 1.6 the centre x
                    // stays within ±1.0.
                    transform.position = new Vector3(Mathf.Min(1.8f- (GetComponent<Camera>().orthographicSize*Camera.main.aspect), transform.position.x), transform.position.y, transform.position.z);
                }
                else if (transform.position.x <= 0)
                {
                    transform.position = new Vector3(Mathf.Max(-1.8f+ (GetComponent<Camera>().orthographicSize * Camera.main.aspect), transform.position.x), transform.position.y, transform.position.z);
                }
            }
            else if (Input.touchCount == 2 && Input.GetTouch(0).phase == TouchPhase.Moved&& Input.GetTouch(1).phase == TouchPhase.Moved)
            {
               
#region 확대 축소.....
                // Compares the current finger spacing with last frame's, rebuilt by subtracting
                // each touch's deltaPosition.
                finger_distance = Input.GetTouch(0).position - Input.GetTouch(1).position;
                last_finger_distance = (Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition);
                // Positive when the fingers spread, which shrinks the size and zooms in; negative
                // when they close, which grows it.
                finger_delta = (finger_distance.magnitude) - (last_finger_distance.magnitude);
                if (finger_delta < 0)
                {
                    // Example: closing by 20 pixels in a 1/60 s frame adds about 0.17 to the size,
                    // capped at 1.
                    GetComponent<Camera>().orthographicSize -= (finger_delta * 0.5f * Time.smoothDeltaTime);
                    GetComponent<Camera>().orthographicSize = Mathf.Min(1, GetComponent<Camera>().orthographicSize);
                }
                if (finger_delta > 0)
                {
                    GetComponent<Camera>().orthographicSize -= (finger_delta * 0.5f * Time.smoothDeltaTime);
                    GetComponent<Camera>().orthographicSize = Mathf.Max(0.1f, GetComponent<Camera>().orthographicSize);
                }
#endregion
            }
        }
        
    }

    
    
    
}

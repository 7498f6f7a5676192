/*
 * Slides the NGUI camera object between two fixed positions 1200 units apart on y, with a
 * one-second TweenPosition. gomine tweens from camera_start down to camera_end, and gocastle
 * tweens back up. Both set game time to zero while the tween runs and tell the object named Main
 * Camera about the change through menu_key: false for the lower view, true for the upper.
 */
using UnityEngine;

public class mine_system : MonoBehaviour
{
    public GameObject nguicamera_obj;
    Vector3 camera_start = new Vector3(0, 0, -50);
    Vector3 camera_end = new Vector3(0, -1200, -50);

    public void gomine()
    {
        Time.timeScale = 0;
        
        nguicamera_obj.GetComponent<TweenPosition>().ResetToBeginning();
        nguicamera_obj.GetComponent<TweenPosition>().from = camera_start;
        nguicamera_obj.GetComponent<TweenPosition>().to = camera_end;
        nguicamera_obj.GetComponent<TweenPosition>().duration = 1f;
        // Each call adds time_go to onFinished. When the tween ends, time_go sets Time.timeScale
        // back to 1.
        EventDelegate.Add(nguicamera_obj.GetComponent<TweenPosition>().onFinished, new EventDelegate(this, "time_go"));
        nguicamera_obj.GetComponent<TweenPosition>().Play(true);

        GameObject.Find("Main Camera").SendMessage("menu_key", false);
    }

    public void gocastle()
    {
        Time.timeScale = 0;

        nguicamera_obj.GetComponent<TweenPosition>().ResetToBeginning();
        nguicamera_obj.GetComponent<TweenPosition>().from = camera_end;
        nguicamera_obj.GetComponent<TweenPosition>().to = camera_start;
        nguicamera_obj.GetComponent<TweenPosition>().duration = 1f;
        EventDelegate.Add(nguicamera_obj.GetComponent<TweenPosition>().onFinished, new EventDelegate(this, "time_go"));
        nguicamera_obj.GetComponent<TweenPosition>().Play(true);

        GameObject.Find("Main Camera").SendMessage("menu_key", true);
    }

    void time_go()
    {
        Time.timeScale = 1;
    }
}

/*
 * Keeps an NGUI progress bar floating over target by mapping the target's world position through
 * viewport space into the GUI camera, shifted up and left, and destroys the bar once the target is
 * gone.
 */
using UnityEngine;

public class UFO_hpbar : MonoBehaviour
{
    public GameObject target;

    public UIProgressBar temp_UIProgressBar;

    Camera worldCam;
    Camera guiCam;
    Vector3 pos;

    void Start()
    {
        temp_UIProgressBar = GetComponent<UIProgressBar>();
        transform.localScale *= 10;
    }


    void Update()
    {
        if (target != null)
        {
            worldCam = NGUITools.FindCameraForLayer(target.layer);
            guiCam = NGUITools.FindCameraForLayer(gameObject.layer);

            // Converting through viewport coordinates lets the world and GUI cameras differ in
            // projection and size.
            pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));

            gameObject.transform.position = pos+new Vector3(-1,1.5f,0);
        }
        else if (target == null)
        {
            Destroy(gameObject);
        }
    }


}

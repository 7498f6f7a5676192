/*
 * Moves a floating damage label that follows a world-space target on the GUI camera. Each frame it
 * grows for the first 0.2 s and then shrinks, while drifting up and left faster every frame.
 */
using UnityEngine;

public class hero_damege_viewer : MonoBehaviour {

    public GameObject target;
    public float life = 0;
    public float alpha;
    public string _text;

    float frames;
    private Vector3 drift;

    private Camera worldCam;
    private Camera guiCam;
    private Vector3 pos;
    public Vector3 font_size;
    Vector3 scale_step;
    Vector3 offset;
    Vector3 start_scale;
    // Use this for initialization
    void Start()
    {
        start_scale = new Vector3(1, 1, 1);
        offset = new Vector3(-0.5f, 1, -5);
        transform.localScale = start_scale;
        life = 0;
        alpha = 1;
        frames = 0;

        transform.position = target.transform.position + offset;

        GetComponent<UILabel>().text = _text;
    }

    void OnEnable()
    {
        life = 0;
        alpha = 1;
        frames = 0;
        drift *= 0;
        offset.x = -0.5f;
        offset.y = 1;
        offset.z = -5;
        transform.localScale = start_scale;

    }

    // Update is called once per frame
    void Update()
    {

        if (target != null)
        {
            worldCam = NGUITools.FindCameraForLayer(target.layer);
            guiCam = NGUITools.FindCameraForLayer(gameObject.layer);
            // Maps the target from the world camera's viewport into the GUI camera's world space
            // so the label sits over it.
            pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
            pos.z = 0;

            life += Time.deltaTime;
            frames++;

            if (life < 0.2f)
            {

                scale_step.x = 0.02f;
                scale_step.y = 0.02f;
                transform.localScale += scale_step;

                // The drift grows with the frame count. On frame n it adds -0.01n to x and 0.015n
                // to y, so after 3 frames x is -0.06 and y is 0.09.
                drift.x -= (0.01f * frames);
                drift.y += (0.015f * frames);

                transform.position = pos + drift + offset;

            }
            else
            {


                // After 0.2 s it shrinks by 0.03 per frame, faster than the 0.02 growth.
                scale_step.x = 0.03f;
                scale_step.y = 0.03f;
                transform.localScale -= scale_step;

                drift.x -= (0.01f * frames);
                drift.y += (0.015f * frames);


                transform.position = pos + drift + offset;

            }

            // Alpha drops by 0.01 each frame but is not applied to the label here.
            alpha -= 0.01f;
        }
    }
}

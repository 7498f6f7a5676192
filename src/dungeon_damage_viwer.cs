/*
 * Animates a floating label over a target. Each frame it maps the target's world position through
 * the world camera's viewport into the GUI camera's space, then adds the offset (0, 2, -5) and a
 * growing drift. For the first 0.25 seconds the label grows and drifts up and right. After that it
 * shrinks and drifts down. OnEnable resets the timers and drift so the same object can play again.
 */
using UnityEngine;

public class dungeon_damage_viwer : MonoBehaviour {

    public  GameObject  target      ;
	public  float       life        ;
    public  float       alpha       ;
    public  string      _text       ;

    private float       frames      ;
    private Vector3     temp_pos    ;
    private Camera      worldCam    ;
    private Camera      guiCam      ;
    private Vector3     pos         ;

    public Vector3      font_size   ;
    private Vector3     temp_size   ;
    private Vector3     temp_point  ;

    private Vector3     temp_size_format;

    void Start()
    {
        temp_size_format = new Vector3(1, 1, 1);
        temp_point = new Vector3(0, 2, -5);

        this.transform.localScale = temp_size_format;
        life = 0;
        alpha = 1;
        frames = 0;
        this.transform.position         = target.transform.position     + temp_point ;

        this.GetComponent<UILabel>().text = _text;
    }

    void OnEnable()
    {

        life = 0;
        alpha = 1;
        frames = 0;
        temp_pos = Vector3.zero;
        temp_point.x = 0;
        temp_point.y = 2;
        temp_point.z = -5;

        this.transform.localScale = temp_size_format;
    }

    void Update()
    {

        if (target != null)
        {
            worldCam = NGUITools.FindCameraForLayer(target.layer);
            guiCam = NGUITools.FindCameraForLayer(this.gameObject.layer);

            pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
            // z is zeroed so that only temp_point's -5 sets the depth.
            pos.z = 0;

            
            life += Time.deltaTime;
            frames += 1;

            if (life < 0.25f)
            {
                temp_size.x = 0.05f;
                temp_size.y = 0.05f;

                this.transform.localScale += temp_size;

                // The drift per frame grows with the frame count, so the path curves. Frame 1 adds
                // (0.01, 0.016) and frame 2 adds (0.02, 0.032), giving (0.03, 0.048) after two
                // frames.
                temp_pos.x += 0.01f * frames;
                temp_pos.y += 0.016f * frames;

                this.transform.position = pos + temp_pos + temp_point;
            }
            else
            {
                temp_size.x = 0.05f;
                temp_size.y = 0.05f;

                this.transform.localScale -= temp_size;

                temp_pos.x += 0.01f * frames;
                temp_pos.y += -0.016f * frames;

                this.transform.position = pos + temp_pos + temp_point;
            }

            this.alpha -= 0.01f;
        }
	}
}

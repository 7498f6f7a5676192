using UnityEngine;

public class hero_damege_viewer : MonoBehaviour {

    public GameObject target;
    public float life = 0;
    public float alpha;
    public string _text;

    float gogo;
    private Vector3 temp_pos;

    private Camera worldCam;
    private Camera guiCam;
    private Vector3 pos;
    public Vector3 font_size;
    Vector3 temp_size;
    Vector3 temp_point;
    Vector3 temp_size_format;
    // Use this for initialization
    void Start()
    {
        temp_size_format = new Vector3(1, 1, 1);
        temp_point = new Vector3(-0.5f, 1, -5);
        transform.localScale = temp_size_format;
        life = 0;
        alpha = 1;
        gogo = 0;

        transform.position = target.transform.position + temp_point;

        GetComponent<UILabel>().text = _text;
    }

    void OnEnable()
    {
        life = 0;
        alpha = 1;
        gogo = 0;
        temp_pos *= 0;
        temp_point.x = -0.5f;
        temp_point.y = 1;
        temp_point.z = -5;
        transform.localScale = temp_size_format;

    }

    // Update is called once per frame
    void Update()
    {

        if (target != null)
        {
            worldCam = NGUITools.FindCameraForLayer(target.layer);
            guiCam = NGUITools.FindCameraForLayer(gameObject.layer);
            pos = guiCam.ViewportToWorldPoint(worldCam.WorldToViewportPoint(target.transform.position));
            pos.z = 0;

            life += Time.deltaTime;
            gogo++;

            if (life < 0.2f)
            {

                temp_size.x = 0.02f;
                temp_size.y = 0.02f;
                transform.localScale += temp_size;

                temp_pos.x -= (0.01f * gogo);
                temp_pos.y += (0.015f * gogo);

                transform.position = pos + temp_pos + temp_point;

            }
            else
            {


                temp_size.x = 0.03f;
                temp_size.y = 0.03f;
                transform.localScale -= temp_size;

                temp_pos.x -= (0.01f * gogo);
                temp_pos.y += (0.015f * gogo);


                transform.position = pos + temp_pos + temp_point;

            }

            alpha -= 0.01f;
        }
    }
}

using System.Text;
using UnityEngine;

public class remain_time : MonoBehaviour {

    private UILabel templabel;
    private float max_time;
    private GameObject hero;

	void Start () {
        if (Application.loadedLevelName == "battle")
        {
		hero = GameObject.Find("hero_prent");
        max_time = 300;
        templabel = GetComponent<UILabel>();
        }
	}
	
	void Update () {
        if (hero != null && hero.GetComponent<hero_control>().now_hp > 0f)
        {
            if (max_time > 0f)
            {
                gamest.Instance.strb = new StringBuilder();
                gamest.Instance.strb.Append((int)(max_time -= Time.deltaTime));
                templabel.text = gamest.Instance.strb.ToString();
            }
            else
            {
                hero.GetComponent<hero_control>().now_hp = 0f;
            }
        }
	}
}

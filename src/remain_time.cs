/*
 * Battle countdown that shows 300 seconds ticking down on its label. When time runs out while the
 * hero is alive, it sets the hero's HP to 0.
 */
using System.Text;
using UnityEngine;

public class remain_time : MonoBehaviour {

    private UILabel templabel;
    private float time_left;
    private GameObject hero;

	void Start () {
        // Outside the battle scene hero stays null, so Update does nothing.
        if (Application.loadedLevelName == "battle")
        {
		hero = GameObject.Find("hero_prent");
        time_left = 300;
        templabel = GetComponent<UILabel>();
        }
	}
	
	void Update () {
        if (hero != null && hero.GetComponent<hero_control>().now_hp > 0f)
        {
            if (time_left > 0f)
            {
                gamest.Instance.strb = new StringBuilder();
                // Subtracts the frame time and shows the truncated value, so 299.7 displays as
                // 299.
                gamest.Instance.strb.Append((int)(time_left -= Time.deltaTime));
                templabel.text = gamest.Instance.strb.ToString();
            }
            else
            {
                hero.GetComponent<hero_control>().now_hp = 0f;
            }
        }
	}
}

/*
 * Rewrites four stat labels every frame from the first four hero_status entries.
 */
using UnityEngine;

public class office_script : MonoBehaviour
{
    public GameObject status_str;
    public GameObject status_int;
    public GameObject status_agi;
    public GameObject status_vit;

    void Start()
    {

    }

    void Update()
    {
        // Each label shows the stored value plus one, so a stored 0 displays as 1 and a stored 4
        // as 5.
        status_str.GetComponent<UILabel>().text = "STR : " + (1+ gamest.Instance.hero_status[0]).ToString();
        status_int.GetComponent<UILabel>().text = "INT : " + (1+ gamest.Instance.hero_status[1]).ToString();
        status_agi.GetComponent<UILabel>().text = "AGI : " + (1+ gamest.Instance.hero_status[2]).ToString();
        status_vit.GetComponent<UILabel>().text = "VIT : " + (1+ gamest.Instance.hero_status[3]).ToString();
    }
}

/*
 * Sets every arrow to the static arrow_key flag, which other code assigns. Start hides all arrows.
 */
using UnityEngine;

public class set_arrow : MonoBehaviour
{
    public static bool arrow_key;
    public GameObject[] arrows;
    public GameObject npcs;

    void Start()
    {
        for (int i = 0; i < arrows.Length; i++)
        {
            arrows[i].SetActive(false);
        }
    }


    void Update()
    {
    }

    public void arrow_on()
    {
        for (int i = 0; i < arrows.Length; i++)
        {
            arrows[i].SetActive(arrow_key);
        }

    }

    public void arrow_off()
    {
        // This method also activates npcs. Both methods apply arrow_key's current value rather
        // than a fixed on or off.
        npcs.SetActive(true);
        for (int i = 0; i < arrows.Length; i++)
        {
            arrows[i].SetActive(arrow_key);
        }
    }
}

/*
 * Drives an NPC speech label. By default it shows the localized text picked by number, and a
 * message pushed in through receive_massage or info_massage replaces that text until a countdown
 * runs out.
 */
using UnityEngine;

public class npc_commant_system : MonoBehaviour
{
    UILabel label;
    public int number;
    float count;

    int[] text_ids = new int[6] { 10079, 10099, 10131, 10002, 10168, 10378 };

    void Start()
    {
        label = GetComponent<UILabel>(); 
        gamest.Instance.autotextsetup(label, text_ids[number]);
    }

    void Update()
    {
        // Once count reaches zero, the default text is reapplied every frame. So a receive message
        // lasts 3 s and an info message lasts 0.1 s.
        if (count > 0)
        {
            count -= Time.deltaTime;
        }
        else if (count <= 0)
        {
            gamest.Instance.autotextsetup(label, text_ids[number]);
        } 
    }

    public void receive_massage(string message)
    {
        label.text = message;

        count = 3f;
    }

    public void info_massage(string message)
    {
        label.text = message;

        count = 0.1f;
    }
}

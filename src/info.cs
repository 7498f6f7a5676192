/*
 * While pressed, each frame sends npc the lan_list_text_word result for the current unit's
 * unitinfo entry.
 */
using UnityEngine;

public class info : MonoBehaviour {
private bool pressed;
public GameObject npc;
int[] unitinfo = new int[9]{10327,10328,10329,10330,10331,10332,10333,10334,10335};
void  Start (){}
void  Update ()
{
    if(pressed == true)
    {
        // unit_number must lie in 0..8, or indexing unitinfo throws.
        npc.SendMessage("info_massage",gamest.Instance.lan_list_text_word(unitinfo[support_status.unit_number]));

    }
}
void OnPress (bool press)
{
    pressed = press;
}
}

/*
 * Shows either the buy prompt or the owned view for the spell chosen by magic_system.spell_number.
 * For an unowned spell it scales this object to zero, shows buy_call, and fills in the cost and
 * the localized description. For an owned spell it hides buy_call and restores scale 1. OnEnable
 * and spell_has_refresh apply the same logic; spell_get charges gold and marks the spell owned.
 */
using UnityEngine;

public class spell_has : MonoBehaviour
{
    public GameObject npc_commnet;
    public GameObject buy_call;
    public UILabel temp_UILabel_info;
    public UILabel temp_UILabel_cost;
    Vector3 scale;

    /// <summary>
    /// Costs are indexed by spell number 0–7. magic_info has a ninth entry, used only for the
    /// failure message in spell_get.
    /// </summary>
    int[] magic_buy_cost = new int[8] { 100, 300, 200, 500, 1000, 500, 100, 1000 };
    int[] magic_info = new int[9] { 10356, 10357, 10358, 10359, 10360, 10361, 10362, 10363, 10364 };

    void Start()
    {
    }

    void OnEnable()
    {
        if (!gamest.Instance.spell_but_list[magic_system.spell_number])
        {
            buy_call.SetActive(true);
            // Zero scale hides this object without deactivating it, so it stays active.
            scale.x = scale.y = scale.z = 0.0f;
            transform.localScale = scale;
            temp_UILabel_cost.text = magic_buy_cost[magic_system.spell_number].ToString();
            gamest.Instance.autotextsetup(temp_UILabel_info, magic_info[magic_system.spell_number]);
        }
        else if (gamest.Instance.spell_but_list[magic_system.spell_number])
        {
            buy_call.SetActive(false);
            scale.x=scale.y=scale.z=1.0f;
            transform.localScale = scale;
        }
    }

    void Update()
    {
    }

    public void spell_has_refresh()
    {
        if (!gamest.Instance.spell_but_list[magic_system.spell_number])
        {
            buy_call.SetActive(true);
            scale.x = scale.y = scale.z = 0.0f;
            transform.localScale = scale;
            temp_UILabel_cost.text = magic_buy_cost[magic_system.spell_number].ToString();
            gamest.Instance.autotextsetup(temp_UILabel_info, magic_info[magic_system.spell_number]);
        }
        else if (gamest.Instance.spell_but_list[magic_system.spell_number])
        {
            buy_call.SetActive(false);
            scale.x = scale.y = scale.z = 1.0f;
            transform.localScale = scale;
        }
    }

    public void spell_get()
    {
        // A purchase needs enough gold and the spell not yet owned. Either failure sends the same
        // message, so spell 4 with 900 gold fails because it costs 1000.
        if (gamest.Instance.gold >= magic_buy_cost[magic_system.spell_number] && !gamest.Instance.spell_but_list[magic_system.spell_number])
        {
            gamest.Instance.gold -= magic_buy_cost[magic_system.spell_number];
            // The view is not updated here; spell_has_refresh must run afterwards to show the
            // owned state.
            gamest.Instance.spell_but_list[magic_system.spell_number] = true;
        }
        else
        {
            // The localized text is pushed to the NPC label through receive_massage, where it
            // stays for three seconds.
            npc_commnet.SendMessage("receive_massage", gamest.Instance.lan_list_text_word(magic_info[8]));
        }
    }
}

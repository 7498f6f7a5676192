/*
 * Spell browser that pages the shared magic_system.spell_number through spells 0–7. For each spell
 * it shows the icon sprite, the localized name and a description. The description is a localized
 * format string filled in with the spell's cooldown seconds. Each piece of text is built in
 * gamest.Instance.strb, which is replaced by a new StringBuilder before each use, so earlier text
 * never carries over.
 */
using UnityEngine;

public class spell_icon_system : MonoBehaviour
{
    UISprite temp_icon_UISprite;
    public UILabel temp_name_UILabel;
    public UILabel temp_info_UILabel; 
    string[] icon_list = new string[8] { "skill_fireball", "skill_stonewall", "skill_windshield", "skill_firerain", "skill_icespear", "skill_blizzard", "skill_hpup", "skill_curse" };
    int[] name_list = new int[8] { 10152, 10153, 10154, 10155, 10156, 10157, 10158, 10159 };
    int[] info_list = new int[8] { 10160, 10161, 10162, 10163, 10164, 10165, 10166, 10167 };
    /// <summary>
    /// Cooldown seconds per spell index, matching spell_system's table.
    /// </summary>
    int[] spell_cooltime = new int[8] { 10, 60, 30, 30, 30, 30, 30, 10 };

    void Start()
    { 
    }

    void OnEnable()
    {
        // Resetting the shared static index also moves the purchase view in spell_has to spell 0
        // whenever this browser is enabled.
        magic_system.spell_number = 0;
        // The sprite is fetched here because Start is empty. right and left rely on it, so calling
        // them before the first OnEnable would find it null.
        temp_icon_UISprite = GetComponent<UISprite>();
        temp_icon_UISprite.spriteName = icon_list[magic_system.spell_number];
        gamest.Instance.strb = new System.Text.StringBuilder();
        gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(name_list[magic_system.spell_number]));
        temp_name_UILabel.text = gamest.Instance.strb.ToString();
        // Font sizes are set only here. right and left change text alone, so after paging, the
        // sizes stay those of spell 0.
        temp_name_UILabel.fontSize = gamest.Instance.lan_list_text_size(name_list[magic_system.spell_number]);
        gamest.Instance.strb = new System.Text.StringBuilder();
        // The cooldown goes into the localized format string, so spell 1 shows 60.
        gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(info_list[magic_system.spell_number]), spell_cooltime[magic_system.spell_number]);
        temp_info_UILabel.text = gamest.Instance.strb.ToString();
        temp_info_UILabel.fontSize = gamest.Instance.lan_list_text_size(info_list[magic_system.spell_number]);
    }

    void Update()
    {
    }
    public void right()   //오른쪽
    {
        // The upper bound of 7 keeps the index inside the eight-entry arrays; pressing at the last
        // spell does nothing.
        if (magic_system.spell_number < 7)
        {
            magic_system.spell_number++;

            temp_icon_UISprite.spriteName = icon_list[magic_system.spell_number];

            gamest.Instance.strb = new System.Text.StringBuilder();
            gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(name_list[magic_system.spell_number]));
            temp_name_UILabel.text = gamest.Instance.strb.ToString();

            gamest.Instance.strb = new System.Text.StringBuilder();
            gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(info_list[magic_system.spell_number]), spell_cooltime[magic_system.spell_number]);
            temp_info_UILabel.text = gamest.Instance.strb.ToString();
        }
    }
    public void left()  //왼쪽
    {
        // The lower bound of 0 stops paging at the first spell.
        if (magic_system.spell_number > 0)
        {
            magic_system.spell_number--;

            temp_icon_UISprite.spriteName = icon_list[magic_system.spell_number];

            gamest.Instance.strb = new System.Text.StringBuilder();
            gamest.Instance.strb.Append(gamest.Instance.lan_list_text_word(name_list[magic_system.spell_number]));
            temp_name_UILabel.text = gamest.Instance.strb.ToString();

            gamest.Instance.strb = new System.Text.StringBuilder();
            gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(info_list[magic_system.spell_number]), spell_cooltime[magic_system.spell_number]);
            temp_info_UILabel.text = gamest.Instance.strb.ToString();
        }

    }
}

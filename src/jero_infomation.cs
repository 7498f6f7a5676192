/*
 * Fills four hero stat labels every frame from gamest's hero_status and hero_equip, using
 * localized format strings and font sizes looked up by text id. Start sets the name label once.
 */
using UnityEngine;

public class jero_infomation : MonoBehaviour {

	public UILabel character_name;
	public UILabel character_attack;
	public UILabel character_life;
	public UILabel character_defance;
	public UILabel character_magicpower;
	// Use this for initialization
	void Start () {
		gamest.Instance.autotextsetup(character_name,10069);
	}
	
	// Update is called once per frame
	void Update () {
		
		// A fresh builder per label keeps text from the previous stat out of the next.
		gamest.Instance.strb = new System.Text.StringBuilder();
		// Life = 1300 × unit_strong[hero_status[0]] × (1 + 0.02 per hero_equip[2]), e.g. strength
		// 2 and equip 5 give 1300 × 2 × 1.1 = 2860.
		gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10074),((int)(1300*gamest.Instance.unit_strong[gamest.Instance.hero_status[0]]*(1+gamest.Instance.hero_equip[2] * 0.02f))));
		character_life.text=gamest.Instance.strb.ToString();
		character_life.fontSize =gamest.Instance.lan_list_text_size(10074);

		gamest.Instance.strb = new System.Text.StringBuilder();
		// Attack counts equip 0 at 1% a level, so 80 × 2 × 1.05 = 168 for strength 2 and equip 5.
		gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10075),((int)(80*gamest.Instance.unit_strong[gamest.Instance.hero_status[1]]*(1+gamest.Instance.hero_equip[0] * 0.01f))));
		character_attack.text=gamest.Instance.strb.ToString();
		character_attack.fontSize =gamest.Instance.lan_list_text_size(10075);

		gamest.Instance.strb = new System.Text.StringBuilder();
		// Defence is 0.25 per hero_status[2] point, so 8 points show 2 followed by %.
		gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10076),(0.0f+(0.25f*gamest.Instance.hero_status[2])));
		gamest.Instance.strb.Append("%");
		character_defance.text=gamest.Instance.strb.ToString();
		character_defance.fontSize =gamest.Instance.lan_list_text_size(10076);

		gamest.Instance.strb = new System.Text.StringBuilder();
		gamest.Instance.strb.AppendFormat(gamest.Instance.lan_list_text_word(10077),((int)(70*gamest.Instance.unit_strong[gamest.Instance.hero_status[3]]*(1+gamest.Instance.hero_equip[6] * 0.01f))));
		character_magicpower.text=gamest.Instance.strb.ToString();
		character_magicpower.fontSize =gamest.Instance.lan_list_text_size(10077);
		
	}
}

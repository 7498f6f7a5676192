/*
 * Sets up the language choice panel. It shows the saved language's localised name and lets the
 * player pick an index, then saves the choice by English name and reloads the logo scene.
 */
using UnityEngine;

public class langyage_box : MonoBehaviour {

	/// <summary>
	/// Static count shared by all instances. The first OnEnable in the process skips the label
	/// setup.
	/// </summary>
	private static int count_obj=0;
	public static int language_number=0;
	/// <summary>
	/// Text ids for each language, in the same order as language_str_list.
	/// </summary>
	private int[] language_list = {10343,10344,10345,10346};
	private string[] language_str_list = {"ENGLISH","KOREAN","SIMPLIFIED CHINESE","TRADITIONAL CHINESE"};
    public UILabel tempcommantlabel;
	public UILabel templabel;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
        if (count_obj > 0)
        {
            for (int i = 0; i < language_list.Length; i++)
            {
                // Matches the saved English name. No match leaves language_number unchanged.
                if (PlayerPrefs.GetString("language_type") == language_str_list[i])
                {
                    gamest.Instance.autotextsetup(templabel, language_list[i]);
                    language_number = i;
                }
            }
            gamest.Instance.autotextsetup(tempcommantlabel, 10375);
        }
        count_obj++;
		
	}

	// Update is called once per frame
	void Update () {


       
	}
	
	public void language_select(){
		PlayerPrefs.SetString("language_type",language_str_list[language_number]);
		// Clearing the loaded text list lets the logo scene reload it in the new language.
		gamest.Instance.lanlist.Clear();
		
		Application.LoadLevel("obnenia_logo");
		
	}
	public void Country(int _language_number){
		language_number = _language_number;
		templabel.text = language_str_list[_language_number];
	}
}

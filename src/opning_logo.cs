/*
 * Opening screen that applies the saved background-sound setting to its AudioSource and loads the
 * castle scene once when asked.
 */
using UnityEngine;

public class opning_logo : MonoBehaviour {
    private bool level_loading;
    void Awake()
    {
        // A first run defaults to on. Stored strings other than on or off leave the volume as it
        // is.
        if (!PlayerPrefs.HasKey("bgsound"))
        {
            PlayerPrefs.SetString("bgsound", "on");
        }
        switch (PlayerPrefs.GetString("bgsound"))
        {

            case "on":
                GetComponent<AudioSource>().volume = 1;
                break;
            case "off":
                GetComponent<AudioSource>().volume = 0;
                break;

        }
    }
	void Start () {
        level_loading = false;
	}

	void Update () {
	
	}

    public void openingtocastle()
    {
        if (!level_loading)
        {
            Application.LoadLevel("castle");
            level_loading = true;
        }
    }
}

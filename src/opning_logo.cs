using UnityEngine;

public class opning_logo : MonoBehaviour {
    private bool keystone;
    void Awake()
    {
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
        keystone = false;
	}

	void Update () {
	
	}

    public void openingtocastle()
    {
        if (!keystone)
        {
            Application.LoadLevel("castle");
            keystone = true;
        }
    }
}

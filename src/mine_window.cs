/*
 * Loads the mine battle scene on request, and the flag keeps repeated clicks from starting the
 * load again.
 */
using UnityEngine;

public class mine_window:MonoBehaviour {

	void Start () {
		level_loading = false;
	}

	void Update () {
	
	}
    public void gomime()
    {
        if (!level_loading)
        {
            Application.LoadLevel("minebattle");
            level_loading = true;
        }
    }

    private bool level_loading;
}

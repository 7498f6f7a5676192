using UnityEngine;

public class mine_window:MonoBehaviour {

	void Start () {
		press_key_able = false;
	}

	void Update () {
	
	}
    public void gomime()
    {
        if (!press_key_able)
        {
            Application.LoadLevel("minebattle");
            press_key_able = true;
        }
    }

    private bool press_key_able;
}

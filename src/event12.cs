using UnityEngine;

public class event12 : MonoBehaviour {
    public static int key = 99;
    public GameObject popup_add;
    public int unit_number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void add_on()
    {
        summon_add.number = unit_number;
        key = unit_number;
    }

}

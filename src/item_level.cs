using UnityEngine;

public class item_level : MonoBehaviour {

	public int number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<UILabel>().text = "+"+gamest.Instance.hero_equip[number];
	}
}

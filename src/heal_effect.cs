using UnityEngine;

public class heal_effect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Destroy(this.gameObject, 0.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

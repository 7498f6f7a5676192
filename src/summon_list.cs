using UnityEngine;

public class summon_list : MonoBehaviour
{
	public GameObject[] summon_unit_list_model;
	public GameObject[] summon_unit_list;
	public GameObject[] summon_unit_button;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

/*
 * Each frame sets its label to the text whose id sits at support_status.unit_number in unit_name.
 */
using UnityEngine;

public class character_name : MonoBehaviour
{
	UILabel label;
	/// <summary>
	/// Nine ids, for indices 0 to 8.
	/// </summary>
	int[] unit_name = {10083,10084,10085,10086,10087,10088,10089,10090,10091};
	
	void Start ()
	{
		label = GetComponent<UILabel>();
	}

	void Update ()
	{
		gamest.Instance.autotextsetup(label, unit_name[support_status.unit_number]);
	}
}

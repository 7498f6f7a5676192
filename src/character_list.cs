/*
 * Resets the shared unit index to 0 on enable, and left and right step it within 0 to 8.
 */
using UnityEngine;

public class character_list : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		support_status.unit_number = 0;
	}
	
	void Update ()
	{
		
	}
	
	public void left()
	{
		if(support_status.unit_number>0)
		{
			support_status.unit_number--;
		}
	}
	
	/// <summary>
	/// 8 is the last index, matching the nine ids in character_name.
	/// </summary>
	public void right()
	{
		if(support_status.unit_number<8)
		{
			support_status.unit_number++;
		}		
	}
}

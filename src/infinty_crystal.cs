/*
 * Updates the label with the crystal count collected in battle every 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

public class infinty_crystal : MonoBehaviour 
{

	IEnumerator Start()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.3f);
			GetComponent<UILabel>().text=battle_system.collected_crystal.ToString();
		}
	}

	void Update()
	{
	
	}
}

/*
 * Shows exactly one entry of character_form_list, the one at support_status.unit_number, and hides
 * the rest, both on enable and whenever reset_form is called.
 */
using UnityEngine;

public class character_form : MonoBehaviour
{
	public GameObject[] character_form_list;
	
	void Start ()
	{
	}
	
	void OnEnable ()
	{
		for(int a=0; a<character_form_list.Length; a++)
		{
			character_form_list[a].SetActive(false);
		}
		// An index outside the array throws; character_list keeps it between 0 and 8.
		character_form_list[support_status.unit_number].SetActive(true);
	}
	
	void Update ()
	{	
	
	}
	
	
	public void reset_form()
	{
		for(int a=0; a<character_form_list.Length; a++)
		{
			character_form_list[a].SetActive(false);
		}
		character_form_list[support_status.unit_number].SetActive(true);
	}
	
	
}

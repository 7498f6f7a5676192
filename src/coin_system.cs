/*
 * In the "battle" scene it signals the gotcoin object, adds the current stage number to the
 * collected coins, plays a sound and the drop animation; in "infinity" it removes itself at once.
 */
using UnityEngine;
using System.Collections;

public class coin_system : MonoBehaviour
{
	public Animator avata;
	IEnumerator Start ()
	{
	
		if(Application.loadedLevelName == "battle")
		{
			GameObject.Find("gotcoin").SendMessage("button_effect_on");	
			battle_system.collected_coin += gamest.Instance.now_stage;
			
			effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
			effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[2]);
			
			avata.Play("dropcoin");
			yield return new WaitForSeconds(0.5f);
		}
		else if(Application.loadedLevelName == "infinity")
		{
			Destroy(gameObject);
		}	
		// Runs after the half-second wait, so a battle coin lasts about one second in all.
		Destroy(gameObject,0.5f);
	}		
		
	void Update ()
	{
		
	}

}

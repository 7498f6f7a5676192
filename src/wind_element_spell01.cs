/*
 * Orbiting wind effect: it snaps to the object named hero_prent, destroys itself after 5 +
 * option1*0.5 seconds of spell slot 2, and plays sound 15. Each physics step moves it 0.1 along x,
 * one unit above the hero. It sweeps from 0 past +1, then back past -1, with sorting order 300
 * going right and 150 going left.
 */
using UnityEngine;

public class wind_element_spell01 : MonoBehaviour
{
		GameObject hero;	
		bool move_direction;
		float count;
		public GameObject papyun;
		void Start ()
		{
				hero = GameObject.Find ("hero_prent");
				transform.position = hero.transform.position;
				Destroy (this.gameObject, 5 + gamest.Instance.spell_list [2].option1 * 0.5f);
				effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [15]);

		}
	
		void Update ()
		{
		}
	
		void FixedUpdate ()
		{
		
		
				switch (move_direction) {
				
				case false:
						GetComponent<SpriteRenderer> ().sortingOrder = 300;
			
						transform.position = hero.transform.position + new Vector3 (count += 0.1f, 1, 0);
						if (count > 1f)
								move_direction = !move_direction;
						break;
				case true:
						GetComponent<SpriteRenderer> ().sortingOrder = 150;
			
						transform.position = hero.transform.position + new Vector3 (count -= 0.1f, 1, 0);
						if (count < -1f)
								move_direction = !move_direction;
						break;
				}//switch
		}
}//public class wind_element_spell01

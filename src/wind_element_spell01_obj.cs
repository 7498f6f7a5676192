/*
 * Stays one unit above hero_prent every physics step and is destroyed after 5 + option1*0.5
 * seconds of spell slot 1. taken_damage lowers count from 10 by one per hit, stopping at 0.
 */
using UnityEngine;

public class wind_element_spell01_obj : MonoBehaviour
{
		GameObject hero;	
		bool move_direction;
		public float count;
		Vector3 hero_offset;
		void Start ()
		{
				hero = GameObject.Find ("hero_prent");
				transform.position = hero.transform.position;
				Destroy (this.gameObject, 5 + gamest.Instance.spell_list [1].option1 * 0.5f);
				count = 10f;
		}
	
		void Update ()
		{
		}
	
		void FixedUpdate ()
		{
				hero_offset.y = 1;
				transform.position = hero.transform.position + hero_offset;
		}
		public void taken_damage (float _damage)
		{
				if (count > 0)
						count--;
		}
}//public class wind_element_spell01_obj

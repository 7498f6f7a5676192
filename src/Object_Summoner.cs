/*
 * Spawns one kind of enemy repeatedly under the stage_system object. Each cycle first writes
 * unit_name into the chosen prefab's transformation field, so the new instance and every later one
 * start with that value. _type picks both the prefab index and which AI component is set.
 */
using UnityEngine;
using System.Collections;

public class Object_Summoner : MonoBehaviour {

	public int _type;
	public int unit_name;

	public GameObject[] summonlist;
	public float cooltime = 5f;

	GameObject temp_summon;
	Vector3 boss_pos;

	/// <summary>
	/// Start runs as a coroutine, so spawning lasts as long as this component does. It also
	/// reparents the summoner, so stage_system.self must exist first.
	/// </summary>
	IEnumerator Start () {
	boss_pos.x = 5f;
	transform.parent = stage_system.self.transform;
		while(true) {

			// Types with an empty case spawn with whatever transformation the prefab already
			// holds. _type must be a valid index into summonlist.
			switch(_type)
			{
				case 0 : summonlist[_type].GetComponent<zombie1_ai>().transformation = unit_name;
					break;
				case 1 : summonlist[_type].GetComponent<Zombie2_ai>().transformation = unit_name;
					break;
				case 2 :
					break;
				case 3 : summonlist[_type].GetComponent<giant_zombie_ai>().transformation = unit_name;
					break;
				case 4 : summonlist[_type].GetComponent<giant_zombie_z2_ai>().transformation = unit_name;
					break;
				case 5 : summonlist[_type].GetComponent<stage2_zombie1_ai>().transformation = unit_name;
					break;
				case 6 : summonlist[_type].GetComponent<stage2_zombie2_ai>().transformation = unit_name;
					break;
				case 7 :
					break;
				case 8 :
					break;
				case 9 : summonlist[_type].GetComponent<giant_stage_z1_ai>().transformation = unit_name;
					break;
				case 10 : summonlist[_type].GetComponent<giant_stage_z2_ai>().transformation = unit_name;
					break;
				case 11 :
					break;
				case 12 :
					break;
				case 13 :
					break;
				case 14 :
					break;
				case 15 :
					break;
				case 16 :
					break;
				case 17 :
					break;
				case 18 :
					break;
				case 19 :
					break;
				case 20 :
					break;
				case 21 :
					break;
				case 22 :
					break;
				case 23 : summonlist[_type].GetComponent<giant_zombie_spearman>().transformation = unit_name;
					break;
				case 24 : summonlist[_type].GetComponent<giant_zombie_champion>().transformation = unit_name;
					break;
			}

			// These are the types set above through giant AI components; they spawn 5 units to the
			// right, so a summoner at x 2 places them at x 7.
			if(_type == 3 || _type == 4 || _type == 9 || _type == 10 || _type == 23 || _type == 24)
			{
				temp_summon = (GameObject)Instantiate(summonlist[_type], transform.position + boss_pos, transform.rotation);
				temp_summon.transform.parent = stage_system.self.transform;
			}
			else
			{
				temp_summon = (GameObject)Instantiate(summonlist[_type], transform.position, transform.rotation);
				temp_summon.transform.parent = stage_system.self.transform;
			}

			// The first spawn is immediate, and later ones wait cooltime seconds of scaled game
			// time.
			yield return new WaitForSeconds(cooltime);
		}
	}
}

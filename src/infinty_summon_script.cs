/*
 * Spawns one unit when initialised. init stores the type and unit number and clears summoned. The
 * next Update writes the unit number into the chosen prefab's AI component and spawns a copy under
 * stage_system.self, then sets summoned so it spawns only once per init.
 */
using UnityEngine;

public class infinty_summon_script : MonoBehaviour {

	public int _type;
	public int unit_name;
	public float unit_cooltime;
	public GameObject[] summonlist;
	private GameObject temp_summon;
	private Vector3 boss_pos;

	public bool summoned;
	private float lifetime;




	public infinty_summon_script(){

	}

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () 
	{

		// Stops further spawns until init is called again.
		if(summoned){return;}
		transform.parent = stage_system.self.transform;
		// Types with a listed AI component get the transformation value. Types 2, 7, 8 and 11 to
		// 22, or any unlisted type, spawn unchanged. The type must still index summonlist.
		switch (_type)
		{
		 case 0:
			// The value is written to the summonlist entry before Instantiate, so the new clone
			// copies it.
			summonlist[_type].GetComponent<zombie1_ai>().transformation=unit_name;
			break;
		case 1:
			summonlist[_type].GetComponent<Zombie2_ai>().transformation=unit_name;
			break;
		case 2:
			break;
		case 3:
			summonlist[_type].GetComponent<giant_zombie_ai>().transformation = unit_name;
			break;
		case 4:
				summonlist[_type].GetComponent<giant_zombie_z2_ai>().transformation=unit_name;
			break;
		case 5:

			summonlist[_type].GetComponent<stage2_zombie1_ai>().transformation=unit_name;
			break;
		case 6:
			summonlist[_type].GetComponent<stage2_zombie2_ai>().transformation=unit_name;
			break;
		case 7:
			break;
		case 8:
			break;
		case 9:
			summonlist[_type].GetComponent<giant_stage_z1_ai>().transformation=unit_name;
			break;
		case 10:
			summonlist[_type].GetComponent<giant_stage_z2_ai>().transformation=unit_name;
			break;
		case 11:
			break;
		case 12:
			break;
		case 13:
			break;
		case 14:
			break;
		case 15:
			break;
		case 16:
			break;
		case 17:
			break;
		case 18:
			break;
		case 19:
			break;
		case 20:
			break;
		case 21:
			break;
		case 22:
			break;
		case 23:
			summonlist[_type].GetComponent<giant_zombie_spearman>().transformation=unit_name;
			break;
		case 24:
			summonlist[_type].GetComponent<giant_zombie_champion>().transformation=unit_name;
			break;
		}
		temp_summon = (GameObject)Instantiate(summonlist[_type],transform.position,transform.rotation);
		temp_summon.transform.parent = stage_system.self.transform;
		summoned=true;
	}

	public void init(int type,int unitnumber,float cooltime){
		summoned=false;
		_type=type;
		unit_name=unitnumber;
		// Stored cooldown is not read in this class.
		unit_cooltime=cooltime;
	}
}

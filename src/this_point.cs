/*
 * Publishes its position at Start as the static summon_pos; the last instance started wins.
 */
using UnityEngine;

public class this_point : MonoBehaviour
{
	public static Vector3 summon_pos;
	void Start(){
		summon_pos = this.transform.position;
	}	

	void Update()
	{
		
	}
}

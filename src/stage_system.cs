/*
 * At start, spawns a stage boss at summon point 1: stage_boss[1] in the battle scene and
 * stage_boss[0] in any other. Awake publishes this object in the static self so other code can
 * reach it.
 */
using UnityEngine;

public class stage_system:MonoBehaviour {

	public GameObject[] stage_boss;
	public GameObject[] summon_points;
	public static GameObject self;
	void Awake () {
        self = gameObject;
	}

	void Start () {
        if (Application.loadedLevelName == "battle")
        {
            Instantiate(stage_boss[1], summon_points[1].transform.position, summon_points[1].transform.rotation);
        }
        else
        {
            Instantiate(stage_boss[0], summon_points[1].transform.position, summon_points[1].transform.rotation);
        }
	}

	void Update () {
	}
	public void destroy(){
		TransformEx.Clear(transform);
	}
}

/*
 * Spawns two kinds of star objects as children, each on its own timer. They appear 5 units above
 * this object at a random whole x offset from −5 to 14, because integer Random.Range excludes its
 * maximum.
 */
using UnityEngine;

public class shoting_star : MonoBehaviour
{
    public GameObject[] stars;
    float star1_time;
    float star2_time;
    GameObject star;
	 
	void Start ()
    {
        star1_time = 1;
        star2_time = 2;
	}

	void Update ()
    {
        star1_time -= Time.deltaTime;
        star2_time -= Time.deltaTime;

        if (star1_time <= 0)
        {
            star = Instantiate(stars[0], transform.position + new Vector3(Random.Range(-5, 15), 5, 0), transform.rotation) as GameObject;
            star.transform.parent = gameObject.transform;
            // The integer range means the first kind respawns after 1 or 2 whole seconds.
            star1_time = Random.Range(1, 3);
        }
        if (star2_time <= 0)
        {
            star = Instantiate(stars[1], transform.position + new Vector3(Random.Range(-5, 15), 5, 0), transform.rotation) as GameObject;
            star.transform.parent = gameObject.transform;
            // The second kind respawns after 2 to 7 whole seconds.
            star2_time = Random.Range(2, 8);
        }
	}
}

/*
 * Moves this object 0.02 down and 0.02 left every physics step, a tenth of shoting_star1's speed,
 * and destroys it after five seconds.
 */
using UnityEngine;

public class shoting_star2 : MonoBehaviour
{
    Vector3 v3_speed;

    void Start()
    {
        v3_speed = new Vector3(-0.02f, -0.02f);
        Destroy(gameObject, 5);
    }

    void Update()
    {
    }

    void FixedUpdate()
    {
        transform.position += v3_speed;
    }
}

/*
 * Moves this object 0.2 down and 0.2 left every physics step and destroys it five seconds after
 * Start.
 */
using UnityEngine;

public class shoting_star1 : MonoBehaviour
{
    Vector3 v3_speed;

    void Start()
    {
        v3_speed = new Vector3(-0.2f, -0.2f);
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

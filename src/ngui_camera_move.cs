/*
 * Each frame, copies the target's world position onto this object so that it follows the target
 * exactly.
 */
using UnityEngine;

public class ngui_camera_move : MonoBehaviour
{
    public GameObject target;
    Vector3 pos;

    void Start()
    {
    }

    void Update()
    {
        transform.position = target.transform.position;
    }
}

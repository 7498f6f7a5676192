using UnityEngine;

public class star_rotation : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
    }
}

/*
 * Resets the attached UIScrollView's position each time this object is enabled.
 */
using UnityEngine;

public class scroll_format : MonoBehaviour
{
    void Start()
    {
    }

    void OnEnable()
    {
        GetComponent<UIScrollView>().ResetPosition();
    }

    void Update()
    {
    }
}

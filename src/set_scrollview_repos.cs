/*
 * Resets the attached UIScrollView's position each time this object is enabled.
 */
using UnityEngine;

public class set_scrollview_repos : MonoBehaviour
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

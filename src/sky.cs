/*
 * Scrolls the material's texture offset along x by speed units per second, so the sky appears to
 * drift.
 */
using UnityEngine;

public class sky : MonoBehaviour
{
    public float speed;

    void Start()
    {
    }

    void Update()
    {
        renderer.material.mainTextureOffset += new Vector2(Time.deltaTime * speed, 0);
    }
}

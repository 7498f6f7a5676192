/*
 * Exposes the party object through a static reference and lets callers clear its children.
 */
using UnityEngine;

public class heros_party : MonoBehaviour {

    public static GameObject self;

    void Awake()
    {
        self = this.gameObject;

    }


    void Start()
    {

        
    }
    
    void Update()
    {
    }

    public void destroy()
    {

        // Clears this transform's children through TransformEx.
        TransformEx.Clear(this.transform);
    }
}

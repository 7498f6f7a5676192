/*
 * Declares a component whose Start, Update and public wpfus method run no code.
 */
using UnityEngine;

public class blacksmith : MonoBehaviour
{
    

    void Start()
    {
        

    }

    void Update()
    {

    }



    public void wpfus()
    {
 
    }

}

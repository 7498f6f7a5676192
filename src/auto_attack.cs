/*
 * Moves this object to the main camera's position every frame, so it follows the view.
 */
using UnityEngine;

public class auto_attack : MonoBehaviour
{
    

    
    public GameObject freebutton;

    void Start()
    {
                     
    }


    void Update()
    {

        transform.position = Camera.main.transform.position;

    }

    

    public void free_atuo()
    {
    }



}

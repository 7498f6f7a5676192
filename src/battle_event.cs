/*
 * After a 0.3-second wait, shows event_list for players whose max_stage is below 5, the same
 * threshold the tutorial dialogue uses.
 */
using UnityEngine;
using System.Collections;

public class battle_event : MonoBehaviour
{
    public GameObject event_list;

    void Start()
    {
        StartCoroutine("event_start");
    }

    void Update()
    {

    }

    IEnumerator event_start()
    {
        yield return new WaitForSeconds(0.3f);


        if (gamest.Instance.max_stage < 5)
        {
            event_list.SetActive(true); 
        }
        
    }

}

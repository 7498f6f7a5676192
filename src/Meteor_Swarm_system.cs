/*
 * Drops one meteor every 1.5 seconds into one of five columns, picked at random without repeats.
 * Before each drop it sends the column index to warning_poss. After four drops it destroys itself,
 * so one column is always spared.
 */
using UnityEngine;
using System;
using System.Collections;

public class Meteor_Swarm_system : MonoBehaviour
{
    GameObject warning_poss;
    public GameObject attack;
    float attack_time;
    
    Vector3 temp_attack_point;
    int index;
    int column;
    ArrayList list = new ArrayList();

    /// <summary>
    /// Offsets from this object's position, one row per column index; x steps from 15.4 down to 1.6
    /// while y stays at 14.7.
    /// </summary>
    readonly float[,] target_list = { { 15.4f, 14.7f }, { 12.2f, 14.7f }, { 8.2f, 14.7f }, { 4.8f, 14.7f }, { 1.6f, 14.7f } };

    void Start()
    {
        warning_poss = GameObject.Find("warning_poss");
        attack_time = 0;
        for (int a = 0; a < 5; a++) { list.Add(a);}
    }
    
    void Update()
    {
        attack_time += Time.deltaTime;



        if (attack_time > 1.5f)
        {
             
            // The integer Random.Range excludes its upper bound, so index is always a valid
            // position in list.
            index = UnityEngine.Random.Range(0, list.Count);

            column = (int)list[index];
            list.RemoveAt(index);
            
            warning_poss.SendMessage("call_warning", column);

            temp_attack_point.x = target_list[column, 0];
            temp_attack_point.y = target_list[column, 1];

            Instantiate(attack, gameObject.transform.position + temp_attack_point, gameObject.transform.rotation);
           

            attack_time = 0;

            // Example: counts go 5, 4, 3, 2, 1 across the drops, so the object is destroyed right
            // after the fourth meteor.
            if (list.Count == 1)
            {
                list.Clear();
                Destroy(gameObject);
            }
           
        }
    }

    void FixedUpdate()
    {

    }
}

/*
 * Button handlers that switch among temp, temp2 and temp3 by activating some of them and
 * deactivating the rest. One extra handler starts the infinity scene at stage 1.
 */
using UnityEngine;
using System;

public class set_able : MonoBehaviour
{
    public GameObject temp;
    public GameObject temp2;
    public GameObject temp3;

    bool key;

    void Start()
    {
        key = false;
    }

    void Update()
    {
    }

    public void object_change()
    {
        // Forces a full garbage collection before the swap, on every call.
        System.GC.Collect();
        temp.SetActive(true);
        temp2.SetActive(false);
    }

    public void object_off()
    {
        temp.SetActive(false);
        temp2.SetActive(true);
    }

    public void object_third()
    {
        // key alternates between two layouts. Start clears it, so the first call shows temp alone
        // and the next call shows temp2 and temp3.
        if (!key)
        {
            temp.SetActive(true);
            temp2.SetActive(false);
            temp3.SetActive(false);
            key = true;
        }
        else if (key)
        {
            temp.SetActive(false);
            temp2.SetActive(true);
            temp3.SetActive(true);
            key = false;
        }
    }

    public void object_third2()
    {
        temp.SetActive(true);
        temp2.SetActive(false);
        temp3.SetActive(false);
    }

    public void object_third3()
    {
        temp.SetActive(true);
        temp2.SetActive(false);
        temp3.SetActive(true);
    }

    public void object_third_off()
    {
        temp.SetActive(true);
        temp3.SetActive(true);
        temp2.SetActive(false);
    }

    public void object_third_off2()
    {
        temp.SetActive(false);
        temp3.SetActive(true);
        temp2.SetActive(true);
    }

    public void infinitygo()
    {
        // now_stage is written before LoadLevel so the scene that loads starts from stage 1.
        gamest.Instance.now_stage = 1;
        Application.LoadLevel("infinity");
    }
}

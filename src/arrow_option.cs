/*
 * Binds a toggle to the saved control layout. At start it restores the toggle from the joy
 * preference: op1 means on, op2 means off, and op1 is used if unset. change_joy shows one of the
 * two joys objects to match, and a coroutine writes the toggle back to the preference every
 * second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class arrow_option : MonoBehaviour
{
    public GameObject[] joys;

    

    private UIToggle selfobj;

    private static Dictionary<string, int> ait;

    void Start()
    {
        
        selfobj = GetComponent<UIToggle>();

        // Seeding the key first means a fresh install starts with the toggle on.
        if (!PlayerPrefs.HasKey("joy"))
        {
            PlayerPrefs.SetString("joy", "op1");
        }

        // Any other stored string matches neither case and leaves the toggle as set in the scene.
        switch (PlayerPrefs.GetString("joy"))
        {
            case "op1":
                selfobj.value = true;
                break;
            case "op2":
                selfobj.value = false;
                break;
        }

        StartCoroutine("status_save");


    }

    void Update()
    {


        

    }

    public void change_joy()
    {
        bool b = true;
        bool a = selfobj.value;
        // Off shows the second layout and on shows the first.
        if (!a)
        {
            joys[0].SetActive(false);
            joys[1].SetActive(true);
        }
        else if (a == b)
        {
            joys[0].SetActive(true);
            joys[1].SetActive(false);
        }

    }

    IEnumerator status_save()
    {
        bool b = true;
        while (true)
        {
            yield return new WaitForSeconds(1f);
            bool a = selfobj.value;
            if (!a)
            {
                PlayerPrefs.SetString("joy", "op2");
            }
            else if (a == b)
            {
                PlayerPrefs.SetString("joy", "op1");
            }
        }
    }







}

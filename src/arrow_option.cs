/*
 * Binds a toggle to the saved control layout. At start it restores the toggle from the joy
 * preference: op1 means on, op2 means off, and op1 is used if unset. change_joy shows one of the
 * two joys objects to match, and a coroutine writes the toggle back to the preference every
 * second.
 */
using UnityEngine;
using System.Collections;

public class arrow_option : MonoBehaviour
{
    public GameObject[] joys;

    

    private UIToggle toggle;

    void Start()
    {
        
        toggle = GetComponent<UIToggle>();

        // Seeding the key first means a fresh install starts with the toggle on.
        if (!PlayerPrefs.HasKey("joy"))
        {
            PlayerPrefs.SetString("joy", "op1");
        }

        // Any other stored string matches neither case and leaves the toggle as set in the scene.
        switch (PlayerPrefs.GetString("joy"))
        {
            case "op1":
                toggle.value = true;
                break;
            case "op2":
                toggle.value = false;
                break;
        }

        StartCoroutine("status_save");


    }

    void Update()
    {


        

    }

    public void change_joy()
    {
        bool on = toggle.value;
        // Off shows the second layout and on shows the first.
        if (!on)
        {
            joys[0].SetActive(false);
            joys[1].SetActive(true);
        }
        else if (on)
        {
            joys[0].SetActive(true);
            joys[1].SetActive(false);
        }

    }

    IEnumerator status_save()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            bool on = toggle.value;
            if (!on)
            {
                PlayerPrefs.SetString("joy", "op2");
            }
            else if (on)
            {
                PlayerPrefs.SetString("joy", "op1");
            }
        }
    }







}

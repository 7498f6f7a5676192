/*
 * Clickable zone that counts a 30-second timer down on a label; each click plays the hero's attack
 * animation and sends damage to the boss.
 */
using UnityEngine;

public class attack_zone : MonoBehaviour
{
    public GameObject hero; public GameObject boss;

    public UILabel timeboard;

    float timeend;

    void Start()
    {
        timeend = 30;
    }

    // Update is called once per frame
    void Update()
    {
        timeend -= Time.deltaTime;
        timeboard.text = ((int)timeend).ToString();
    }

    void OnClick()
    {
        
        hero.GetComponent<Animator>().Play("hero3-1");
        boss.SendMessage("damage");
        

    }

}

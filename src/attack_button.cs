/*
 * Attack button that tells temp_obj to attack on a click and builds a charge at 0.8 per second
 * while held. Past 1 it sends power_charge every frame, and past 5 it tints the hammer red. On
 * release above 1 it restores the hammer colour and sends power_attack with the charge, and the
 * click of that release sends no normal attack.
 */
using UnityEngine;

public class attack_button : MonoBehaviour
{
    public GameObject temp_obj;
    public float attacking;
    bool attack_able;

    void Start()
    {
        attacking = 0;
        attack_able = false;
    }

    void Update()
    {
        if (attack_able)
        {
            // Example: holding for 2 seconds gives 1.6, enough for power_attack on release;
            // passing 5 takes about 6.25 seconds.
            attacking += Time.deltaTime*0.8f;
            Debug.Log(attacking);
            if (attacking > 1f)
            {
                temp_obj.SendMessage("power_charge");

            }
            if (attacking > 5f)
            {
                Debug.Log("왜오오왜");
                GameObject.Find("hammer").GetComponent<SpriteRenderer>().color = new Color(1, 0, 0);
            }

            
            

        }
    }

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            attacking = 0;
            attack_able = isDown;

            GetComponent<UISprite>().spriteName = "atk_bt2";

        }
        else if (!isDown)
        {
            
            attack_able = isDown;

            if (attacking > 1f)
            {
                GameObject.Find("hammer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);

                temp_obj.SendMessage("power_attack",attacking);
            }
            // Reset on a release below the charge; after a power attack the click that follows
            // reads the charge, skips the normal attack and resets it.
            else
                attacking = 0;
            GetComponent<UISprite>().spriteName = "atk_bt";
        }
    }

    void OnClick()
    {
        //일반 공격부
        if (attacking <= 1f)
            temp_obj.SendMessage("attack");
        attacking = 0;
        

    }

   


}

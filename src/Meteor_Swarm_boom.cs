/*
 * Impact effect that destroys its parent after one second and fades its own sprite meanwhile;
 * whatever enters the trigger gets a sound and ufo_boom, with 0.3 for Player-tagged objects and 1
 * for heros-tagged ones.
 */
using UnityEngine;
using System.Collections;

public class Meteor_Swarm_boom : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject.transform.parent.gameObject, 1f);
        StartCoroutine("alpha_down");
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[19]);
            other.SendMessage("ufo_boom",0.3f);
        }
        else if (other.tag == "heros")
        {
            effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[19]);
            other.SendMessage("ufo_boom",1f);
        }
    }

    IEnumerator alpha_down()
    {
        SpriteRenderer tempsr = GetComponent<SpriteRenderer>();
        float _alpha = 1;
        // Alpha drops by 0.1 every 0.1 seconds, reaching about zero near the one-second mark when
        // the parent is destroyed; the loop ends only with the object.
        while (true)
        {
            tempsr.color = new Color(1, 1, 1, _alpha);
            yield return new WaitForSeconds(0.1f);
            _alpha -= 0.1f;
        }
    }
}

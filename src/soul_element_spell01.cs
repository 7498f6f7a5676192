/*
 * A spell effect that spawns 0.5 units to the right of the object named hero_prent and is drawn at
 * half opacity. It plays sound 9, drifts right 0.02 per physics step and is destroyed after six
 * seconds. Each monster-tagged collider it enters receives debuff with the value 2.
 */
using UnityEngine;
using System.Collections;

public class soul_element_spell01 : heros_attack_format
{
    GameObject hero;
    IEnumerator Start()
    {
        attack_speed = new Vector3(0.02f, 0, 0);
        hero = GameObject.Find("hero_prent");
        transform.position = hero.transform.position + new Vector3(0.5f, 0, 0);
        // Accessing .material gives each renderer its own material instance, so the alpha change
        // affects only this spell.
        foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
        {
            sr.material.color = new Color(1, 1, 1, 0.5f);
        }
        Destroy(gameObject, 6.0f); 
        effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[9]);
        yield return 0;
    }

    void Update()
    {
    }

    void FixedUpdate()
    {
        transform.position += attack_speed;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "monster")
        {
            other.SendMessage("debuff", 2);
        }
    }
}

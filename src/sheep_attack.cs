/*
 * Attack hit object: it destroys itself one second after spawning. Each collider tagged monster or
 * UFO that it touches receives taken_damage with the damage truncated to an int.
 */
using UnityEngine;

public class sheep_attack : heros_attack_format
{ 
    void Start()
    {
        Destroy(gameObject, 1.0f);
    }

    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("monster")) { 
            other.SendMessage("taken_damage", (int)damage);
            Destroy(gameObject, 1.0f);
        }
        if (other.CompareTag("UFO"))
        {
            other.SendMessage("taken_damage", (int)damage);
            Destroy(gameObject, 1.0f);
        }
    }
}

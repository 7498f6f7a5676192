/*
 * Spawns as an enlarged meteor that hangs still for 2.5 seconds, then slides down and left each
 * physics step until it touches something tagged land, where it spawns papyun just below itself,
 * plays a sound and removes itself.
 */
using UnityEngine;
using System.Collections;

public class Meteor_Swarm_attacker : MonoBehaviour
{
    private Vector3 attack_speed;

    public GameObject papyun;
    private bool holding;

    IEnumerator Start()
    {
        holding = true;

        attack_speed = new Vector3(-0.2f, -0.2f, 0);
        transform.localScale = new Vector3(10, 10, 0);

        yield return new WaitForSeconds(2.5f);
        holding = false;
    }

    void Update()
    {

    }

    void FixedUpdate()
    {
        if (!holding)
        {
            transform.position += attack_speed;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("land"))
        {
            Instantiate(papyun, transform.position+new Vector3(0,-0.5f,0), Quaternion.Euler(0, 0, 0));
            effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[6]);
            // Stops movement for the 0.1 seconds before destruction so the meteor stays where it
            // hit.
            holding = true;
            Destroy(gameObject, 0.1f);
            
        }
    }
}

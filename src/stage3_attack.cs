/*
 * Attack hitbox that lasts 0.2 seconds. On touching a Player- or heros-tagged collider it sends
 * taken_damage with its damage truncated to int (12.9 sends 12) and destroys itself.
 */
using UnityEngine;

public class stage3_attack:MonoBehaviour {

    public float damage;
	void Start () {
        Destroy(gameObject,0.2f);
	}
	
	void Update () {
	}
	void FixedUpdate () {
	}

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            other.SendMessage("taken_damage", (int)damage);
            Destroy(gameObject);
        }

        if (other.tag == "heros")
        {
            other.SendMessage("taken_damage",(int)damage);
            Destroy(gameObject);
        }
    }
}

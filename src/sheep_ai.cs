/*
 * A unit that walks forward until something is detected ahead, then attacks once. It spawns
 * attack_obj carrying its damage and sets its own hp to 0, so die_func starts on the next Update.
 * Start derives its stats from the grade of unit_list[6] through unit_strong and from
 * hero_equip[7], and spawns an hp bar that Update refreshes every frame. The front check is polled
 * only every ai_time seconds, so movement and attack react with that delay.
 */
using UnityEngine;
using System.Collections;

public class sheep_ai : heros_format
{
    bool front_walled = false;
    GameObject temp_hp_bar;
    bool die = false;

    float attack_time = 0;
    bool attacking = false;
    float attack_damage;
    float move_speed;
    float groundRadius = 0.1f;

    void Start()
    {
        temp_hp_bar = Instantiate(hp_bar) as GameObject;
        temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
        temp_hp_bar.transform.FindChild("Foreground").GetComponent<UISprite>().SetDimensions(100, 17);

        // Example: if unit_strong for the grade is 2 and hero_equip[7] is 5, hp is 1000 × 2 × 1.1
        // = 2200.
        max_hp = now_hp = (1000 * gamest.Instance.unit_strong[gamest.Instance.unit_list[6].unit_grade] ) * (1+gamest.Instance.hero_equip[7]*0.02f);
        // Defence adds 0.005 per grade, counting grades only up to 100, plus 0.0025 per
        // hero_equip[7] level. Grade 10 with level 4 gives 0.05 + 0.01 = 0.06.
        defence = 0.000f + 0.005f * Mathf.Min(100, gamest.Instance.unit_list[6].unit_grade) + gamest.Instance.hero_equip[7] * 0.0025f;
        attack_speed = 1f;
        move_speed = 2f;
        attacking = false;

        // Damage is truncated to a whole number: with unit_strong 2 and level 5, 700 × 2 × 1.05
        // gives 1470.
        attack_damage = (int)((700 * gamest.Instance.unit_strong[gamest.Instance.unit_list[6].unit_grade]) * (1 + gamest.Instance.hero_equip[7] * 0.01f));
    }

    void Update()
    {
        ai_timer += Time.deltaTime;
        attack_time += Time.deltaTime;

        // front_walled only changes here, so between polls the unit keeps acting on the last
        // result.
        if (ai_timer > gamest.Instance.ai_time)
        {
            front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront);
            ai_timer = 0;

            avata.SetBool("insic", front_walled);
        }
        temp_hp_bar.GetComponent<hp_bar_red>().temp_UIProgressBar.value = now_hp / max_hp;
        if (now_hp > 0)
        {
            //정상작동
        }
        else if (!die)
        {
            // The die flag ensures die_func starts just once, even though hp stays at or below 0
            // on later frames.
            StartCoroutine("die_func");
            //죽음
            die = true;
        }

        // Needs more than attack_speed seconds since the last attack, a blocked front, and no
        // attack already running.
        if (attack_time > attack_speed && front_walled && !attacking )
        {
            StartCoroutine("normal_attack");
        }
    }

    void OnDisable()
    { 
    }
     
    void FixedUpdate()
    {
        if (!front_walled)
        {
            // Speed is multiplied by move_lock, so a move_lock of 0 holds the unit still.
            // Otherwise it moves move_speed units per physics step.
            temp_move_power.x = move_speed * gamest.Instance.move_lock;
            transform.position += temp_move_power;
        }
    }

    IEnumerator normal_attack()
    {
        attacking = true;
        // Damage is written onto the prefab's boom child before Instantiate, so the spawned copy
        // carries the current value.
        attack_obj.transform.FindChild("boom").GetComponent<sheep_attack>().damage = attack_damage;
        Instantiate(attack_obj, transform.position, transform.rotation);//공격하기
        effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[3]);
        // Zeroing hp makes the next Update start die_func, so each sheep attacks a single time.
        now_hp = 0;
        attack_time = 0;
        attacking = false;
        yield return 0;
    }
}

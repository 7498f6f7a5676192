/*
 * Cooldown button for one spell slot. The slot's index is the digits in the object's name minus
 * one, and a slot not marked as bought destroys itself. A click spends a mana potion, spawns the
 * spell prefab, dims the icon and restarts the timer. Update then fills the sprite as the timer
 * climbs back to the cooldown. A persistent cast count is kept in PlayerPrefs.
 */
using UnityEngine;

public class spell_system : MonoBehaviour
{
    UISprite temp_UISprite;
    bool cooling_down = false;
    public GameObject spell;

    int number;
    int spell_count;
    float coolcount = 0;
    int[] spell_cooltime = new int[8] { 10, 60, 30, 30, 30, 30, 30, 10 };
    void Start()
    {
        // All non-digits are stripped: an object named spell3 gives 3 − 1 = index 2. A name with
        // no digits makes int.Parse throw.
        number = int.Parse(System.Text.RegularExpressions.Regex.Replace(transform.name, "\\D", string.Empty)) - 1;

        if (!gamest.Instance.spell_but_list[number])
        {
            // Destroy takes effect at the end of the frame, so the rest of Start still runs.
            Destroy(gameObject);
        }

        // Starting at the full cooldown makes the spell ready at once.
        coolcount = spell_cooltime[number];
        temp_UISprite = GetComponent<UISprite>();
        transform.parent.GetComponent<UIGrid>().Reposition();
    }

    void OnEnable()
    {
        transform.parent.GetComponent<UIGrid>().Reposition();
    }
    void Update()
    {
        transform.parent.GetComponent<UIGrid>().Reposition();
        // While below the cooldown, the sprite fills as coolcount / cooldown: 15 s into a 30 s
        // cooldown shows 0.5.
        if (coolcount <=  spell_cooltime[number])
        {
            temp_UISprite.fillAmount = coolcount / spell_cooltime[number];
            coolcount += Time.deltaTime;
        }
        else if (coolcount >= spell_cooltime[number] && cooling_down)
        {
            temp_UISprite.alpha = 1.0f;
            cooling_down = false;
        }
    }

    void OnClick()
    {
        // Requires no active cooldown, at least one mana potion, and a fully elapsed timer.
        if (!cooling_down && gamest.Instance.manapotion > 0 && spell_cooltime[number] <= coolcount)
        {
            coolcount = 0;

            gamest.Instance.manapotion--;
            temp_UISprite.alpha = 0.5f;

            cooling_down = true;

            Instantiate(spell);
            // Seeds the count with 1 before the first cast, so the first cast stores 2.
            if (!PlayerPrefs.HasKey("spell_count"))
            {
                PlayerPrefs.SetInt("spell_count", 1);
            }

            spell_count = PlayerPrefs.GetInt("spell_count", 1);

            spell_count++;

            PlayerPrefs.SetInt("spell_count", spell_count);
        }
    }
}

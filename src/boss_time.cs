/*
 * Boss timer label that shows Ready, then Fight a second later. While Dungeon_hero.battle_able is
 * set, it counts 20 seconds down on the label and the progress bar. At zero it clears battle_able,
 * which stops the countdown, and shows the lose window.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class boss_time : MonoBehaviour
{
    UILabel time_UIlabel;

    public GameObject lose_window;

    public UIProgressBar time_progbar;

    float time = 20;

    IEnumerator Start()
    {
        time_UIlabel = GetComponent<UILabel>();
        time_UIlabel.text = "Ready!!!!!";
        yield return new WaitForSeconds(1f);
        time_UIlabel.text = "Fight!!!!!";
    }

    void Update()
    {
        if (Dungeon_hero.battle_able)
        {

            // Example: 5 seconds left fills the bar to 0.25; the bar is set before this frame's
            // time is subtracted.
            time_progbar.value = (time / 20);
            gamest.Instance.strb = new System.Text.StringBuilder();
            gamest.Instance.strb.Append("Time Remaing:");
            gamest.Instance.strb.Append((int)time);
            time_UIlabel.text = gamest.Instance.strb.ToString();

            time -= Time.deltaTime;

            if (time <= 0)
            {
                Dungeon_hero.battle_able = false;
                StartCoroutine("mine_battle_end");
            }
        }
    }

    IEnumerator mine_battle_end()
    {
        lose_window.SetActive(true);
        yield return new WaitForEndOfFrame();

    }
}

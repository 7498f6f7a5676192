/*
 * Every five seconds, while the local user is signed in through Unity's Social API, checks saved
 * counters and shared gamest state. Each achievement whose threshold is met is reported as fully
 * complete, and two leaderboard scores are reported too. Reports repeat on every pass whether or
 * not they succeeded before, and their success callbacks are ignored.
 */
using UnityEngine;
using System.Collections;

public class event_manager : MonoBehaviour {

    public static GameObject event_manager_self;

	/// <summary>
	/// Because Start returns IEnumerator, Unity runs it as a coroutine. The loop waits first, so
	/// the first check comes five seconds after start.
	/// </summary>
	IEnumerator Start () {
        while (true)
        {
            yield return new WaitForSeconds(5.0f);
            achivement_triger();
        }
	}

    // Update is called once per frame
	void Update () {
	
	}

    public void achivement_triger()
    {
        // Without an authenticated user nothing is reported on this pass, and the next pass tries
        // again.
        if (!Social.localUser.authenticated) return;

        // A progress of 100.0 marks an achievement complete. This first one is reported on every
        // signed-in pass.
        Social.ReportProgress("ACHIEVEMENT_ID_01", 100.0, (bool success) => { });

        // The PlayerPrefs default of 1 keeps a missing key below every threshold checked against
        // it.
        if (PlayerPrefs.GetInt("playtime",1) > 1200)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_02", 100.0, (bool success) => { });
        }

        if (gamest.Instance.max_stage >= 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_03", 100.0, (bool success) => { });
        }
        if(gamest.Instance.max_stage >= 120)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_04", 100.0, (bool success) => { });
        }

        // Achievements 5 and 6 use the sum of the first four hero_status entries: a total of 1
        // reaches the first and 100 the second.
        if (gamest.Instance.hero_status[0]
            + gamest.Instance.hero_status[1]
            + gamest.Instance.hero_status[2]
            + gamest.Instance.hero_status[3] >= 1)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_05", 100.0, (bool success) => { });
        }
        if (gamest.Instance.hero_status[0]
            + gamest.Instance.hero_status[1]
            + gamest.Instance.hero_status[2]
            + gamest.Instance.hero_status[3] >= 100)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_06", 100.0, (bool success) => { });
        }

        if (PlayerPrefs.GetInt("spell_count",1) > 200)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_07", 100.0, (bool success) => { });
        }

        // Achievement 8 needs all eight spell flags set, while achievement 16 below needs any one
        // of nine unit flags.
        if (gamest.Instance.spell_but_list[0]
            && gamest.Instance.spell_but_list[1]
            && gamest.Instance.spell_but_list[2]
            && gamest.Instance.spell_but_list[3]
            && gamest.Instance.spell_but_list[4]
            && gamest.Instance.spell_but_list[5]
            && gamest.Instance.spell_but_list[6]
            && gamest.Instance.spell_but_list[7])
        {
            Social.ReportProgress("ACHIEVEMENT_ID_08", 100.0, (bool success) => { });
        }

        // Leaderboard scores read saved values with a default of 100, unlike the default of 1 used
        // for thresholds, so a missing key reports 100.
        Social.ReportScore(PlayerPrefs.GetInt("save_gold",100), "LEADERBOARD_ID_GOLD", (bool success) => { });

        if (PlayerPrefs.GetInt("save_gold",1) > 10000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_09", 100.0, (bool success) => { });
        }

        if (PlayerPrefs.GetInt("save_gold",1) > 100000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) => { });
        }

        Social.ReportScore(PlayerPrefs.GetInt("save_crystal",100), "LEADERBOARD_ID_CRYSTAL", (bool success) => { });

        if (PlayerPrefs.GetInt("save_crystal",1) > 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0, (bool success) => { });
        }

        if (PlayerPrefs.GetInt("save_crystal",1) > 10000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0, (bool success) => { });
        }

        if (PlayerPrefs.GetInt("die_zombie_count",1) > 1000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0, (bool success) => { });
        }

        if (PlayerPrefs.GetInt("die_zombie_count",1) > 50000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_14", 100.0, (bool success) => { });
        }

        // Ten workers in total across the ten mine entries, split in any way, is enough for
        // achievement 15.
        if (gamest.Instance.mine_floor_woker[0] 
            + gamest.Instance.mine_floor_woker[1]
            + gamest.Instance.mine_floor_woker[2]
            + gamest.Instance.mine_floor_woker[3]
            + gamest.Instance.mine_floor_woker[4]
            + gamest.Instance.mine_floor_woker[5]
            + gamest.Instance.mine_floor_woker[6]
            + gamest.Instance.mine_floor_woker[7]
            + gamest.Instance.mine_floor_woker[8]
            + gamest.Instance.mine_floor_woker[9]  >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0, (bool success) => { });
        }

        if (gamest.Instance.unit_but_list[0]
            || gamest.Instance.unit_but_list[1]
            || gamest.Instance.unit_but_list[2]
            || gamest.Instance.unit_but_list[3]
            || gamest.Instance.unit_but_list[4]
            || gamest.Instance.unit_but_list[5]
            || gamest.Instance.unit_but_list[6]
            || gamest.Instance.unit_but_list[7]
            || gamest.Instance.unit_but_list[8] )
        {
            Social.ReportProgress("ACHIEVEMENT_ID_16", 100.0, (bool success) => { });
        }

        // Achievement 17 compares the sum of eight hero_equip entries against 10.
        if (gamest.Instance.hero_equip[0]
            +gamest.Instance.hero_equip[1]
            +gamest.Instance.hero_equip[2]
            +gamest.Instance.hero_equip[3]
            +gamest.Instance.hero_equip[4]
            +gamest.Instance.hero_equip[5]
            +gamest.Instance.hero_equip[6]
            +gamest.Instance.hero_equip[7]  >= 10)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_17", 100.0, (bool success) => { });
        }

        // Counters are compared with >, so attack_count must reach 100001.
        if (PlayerPrefs.GetInt("attack_count",1) > 100000)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_18", 100.0, (bool success) => { });
        }
    }
}

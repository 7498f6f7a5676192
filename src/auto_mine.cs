/*
 * Keeps one persistent crystal store across scene loads and fills it from mine workers, both for
 * time spent offline and for each minute of play. At start it credits the whole minutes since the
 * saved time times the summed worker counts from preferences, doubled if the 2x purchase is set,
 * then caps the total at the capacity for the upgrade level. A coroutine then adds one round of
 * worker output per elapsed runtime minute, reading counts from gamest.Instance. crystal_get moves
 * the stored amount into crystals, adds ten times that to gold, and empties the store.
 */
using UnityEngine;
using System.Collections;

public class auto_mine : MonoBehaviour
{

    public float charge_time;
    public int total_cristal;

    int playtime;

    /// <summary>
    /// Points at the surviving first instance; later copies destroy themselves in Awake.
    /// </summary>
    public static GameObject auto_crystal = null;

    /// <summary>
    /// Static, so it counts every instance created during the run; only the one that drew zero
    /// survives.
    /// </summary>
    static int COUNT = 0;
    int index = 0;

    /// <summary>
    /// Capacity per upgrade level, rising by 500 per level up to 10000 at index 19.
    /// </summary>
    public int[] max_crystal = new int[20] {500,1000,1500,2000,2500,3000,3500,4000,4500,5000,5500,6000,6500,7000,7500,8000,8500,9000,9500,10000};
    void Awake()
    {
        index = COUNT;
        COUNT++;

        if (index == 0)
        {
            auto_crystal = this.gameObject;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Next runtime minute to credit; the coroutine compares realtime against minecount times 60
    /// seconds.
    /// </summary>
    int minecount = 1;

    void Start()
    {
        StartCoroutine("production_crystal");


        string timestr = PlayerPrefs.GetString("savetime");

        // savetime is parsed as six comma-separated integers in DateTime constructor order: year,
        // month, day, hour, minute, second.
        string[] time_parts = timestr.Split(","[0]);

        System.DateTime savdtime = new System.DateTime(int.Parse(time_parts[0]), int.Parse(time_parts[1]), int.Parse(time_parts[2]), int.Parse(time_parts[3]), int.Parse(time_parts[4]), int.Parse(time_parts[5]));


        // Example: saved 90.5 minutes ago with workers summing to 12 gives 90 times 12 = 1080, or
        // 2160 with the 2x purchase; the cast drops the partial minute.
        System.TimeSpan DateDiff = System.DateTime.Now - savdtime;

        int worker_total = 0;

        for(int i = 0; i<10; i++){
            worker_total += PlayerPrefs.GetInt("mine_floor_woker" + i + "ea");
        }


        switch (PlayerPrefs.GetInt("buy_2x_crystal"))
        {
            case 0:
                total_cristal += (int)DateDiff.TotalMinutes * (worker_total);
                break;
            case 1:
                total_cristal += 2 * (int)DateDiff.TotalMinutes * (worker_total);
                break;
        }

        // Example: with mine_max_upgrade at 2 the store is capped at 1500.
        total_cristal = Mathf.Min(total_cristal, max_crystal[PlayerPrefs.GetInt("mine_max_upgrade")]);

        
       
    }

    void Update()    
    {
       

    }

    IEnumerator production_crystal()
    {

        while (true)
        {
            // Each 10-second poll credits at most one minute; at 65 seconds with minecount 1, one
            // round is added and the threshold moves to 120.
            yield return new WaitForSeconds(10);

            if(Time.realtimeSinceStartup >= minecount*60){
                minecount++;


                // playtime counts credited minutes across sessions, starting from 1.
                if(!PlayerPrefs.HasKey("playtime")){
                    PlayerPrefs.SetInt("playtime",1);
                }

                playtime = PlayerPrefs.GetInt("playtime",1);
                playtime++;
                PlayerPrefs.SetInt("playtime",playtime);

                switch (PlayerPrefs.GetInt("buy_2x_crystal"))
                    {
                        case 0:
                            total_cristal += gamest.Instance.mine_floor_woker[0] +
                                             gamest.Instance.mine_floor_woker[1] +
                                             gamest.Instance.mine_floor_woker[2] +
                                             gamest.Instance.mine_floor_woker[3] +
                                             gamest.Instance.mine_floor_woker[4] +
                                             gamest.Instance.mine_floor_woker[5] +
                                             gamest.Instance.mine_floor_woker[6] +
                                             gamest.Instance.mine_floor_woker[7] +
                                             gamest.Instance.mine_floor_woker[8] +
                                             gamest.Instance.mine_floor_woker[9];
                            break;
                        case 1:
                            total_cristal += 2 * (gamest.Instance.mine_floor_woker[0] +
                                                  gamest.Instance.mine_floor_woker[1] +
                                                  gamest.Instance.mine_floor_woker[2] +
                                                  gamest.Instance.mine_floor_woker[3] +
                                                  gamest.Instance.mine_floor_woker[4] +
                                                  gamest.Instance.mine_floor_woker[5] +
                                                  gamest.Instance.mine_floor_woker[6] +
                                                  gamest.Instance.mine_floor_woker[7] +
                                                  gamest.Instance.mine_floor_woker[8] +
                                                  gamest.Instance.mine_floor_woker[9]);
                            break;
                    }
                
                
                // Capacity here comes from gamest.Instance rather than from the preference read at
                // start.
                total_cristal = Mathf.Min(total_cristal, max_crystal[gamest.Instance.mine_max_upgrade]);
            }

        }
    }




    public void crystal_get()
    {
        gamest.Instance.crystal += total_cristal;           
        gamest.Instance.gold += total_cristal * 10;      
        // Emptying after the transfer keeps a second call from paying out the same crystals again.
        total_cristal = 0;   
    }
}   

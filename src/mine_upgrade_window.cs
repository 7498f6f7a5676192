/*
 * Hires workers for the current mine floor and shows the cost of the next one. The worker count
 * sits in gamest.Instance.mine_floor_woker at index now_mine and is capped at 5. OnEnable fills
 * the cost, comment and count labels. upgrade_mine_worker spends gold when it can, shows a toast
 * for the outcome and then refreshes the labels.
 */
using UnityEngine;

public class mine_upgrade_window:MonoBehaviour {

	public UILabel minecost;
	public UILabel minecomment;
	public UILabel miner_ea;
    /// <summary>
    /// Prices are looked up by the floor's current worker count, so 0 workers makes the next hire
    /// cost 500 and 2 workers makes it cost 2500.
    /// </summary>
    int[] mine_worker_cost = {500,1000,2500,5000,10000,00000 };

    void Start () {
	}
	void OnEnable()
	{
        // Below five workers the label shows the next price; at five or more it shows text 10148
        // instead.
        if (gamest.Instance.mine_floor_woker[gamest.Instance.now_mine] < 5)
        {
            minecost.text = mine_worker_cost[gamest.Instance.mine_floor_woker[gamest.Instance.now_mine]].ToString();
        }
        else if (gamest.Instance.mine_floor_woker[gamest.Instance.now_mine] >= 5)
        {
            gamest.Instance.autotextsetup(minecost, 10148);
        }

        gamest.Instance.autotextsetup(minecomment, 10147);
        miner_ea.text = gamest.Instance.mine_floor_woker[gamest.Instance.now_mine].ToString();
    }

	void Update () {
	
	}

    public void upgrade_mine_worker()
    {
        // Both gold and the cap must pass. With 3 workers and 6000 gold, 5000 is paid and the
        // count becomes 4.
        if (gamest.Instance.gold >= mine_worker_cost[gamest.Instance.mine_floor_woker[gamest.Instance.now_mine]]&&gamest.Instance.mine_floor_woker[gamest.Instance.now_mine]<5)
        {
            gamest.Instance.gold -= mine_worker_cost[gamest.Instance.mine_floor_woker[gamest.Instance.now_mine]];
            gamest.Instance.mine_floor_woker[gamest.Instance.now_mine] += 1;
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10383), 5);
        }
        else 
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10381), 5);
        }

        // Labels refresh after either outcome so they match the new count; the cap text here uses
        // id 10146.
        if (gamest.Instance.mine_floor_woker[gamest.Instance.now_mine] < 5)
        {
            minecost.text = mine_worker_cost[gamest.Instance.mine_floor_woker[gamest.Instance.now_mine]].ToString();
        }
        else
        {
            gamest.Instance.autotextsetup(minecost, 10146);
        }
        miner_ea.text = gamest.Instance.mine_floor_woker[gamest.Instance.now_mine].ToString();
    }
}

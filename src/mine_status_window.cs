/*
 * Refreshes the mine status labels every 0.2 s while enabled. They show collected crystals against
 * the capacity for the current upgrade level, crystal output from the worker total on all 10
 * floors, gold figures at ten times the crystal values, and the next upgrade cost. The upgrade
 * buy, crystal collect and a static miner-display flag are also handled here. go_dungeon reads
 * that flag to show or hide floor miners.
 */
using UnityEngine;
using System.Collections;

public class mine_status_window : MonoBehaviour {

	public UILabel collected_crystal;
	public UILabel creating_crystal;

	public UILabel collected_gold;
	public UILabel creating_gold;
	public UILabel cost;
	/// <summary>
	/// The toggle is shared with go_dungeon and reset to false when this window starts.
	/// </summary>
	public static bool miner_control_flag=false;
	/// <summary>
	/// The cost of each capacity upgrade level: 19 levels, from 2500 up in steps of 2500.
	/// </summary>
	int[] mine_max_upgrade_cost = {2500,5000,7500,10000,12500,15000,17500,20000,22500,25000,27500,30000,32500,35000,37500,40000,42500,45000,47500};


	// Use this for initialization
	void Start () {
		miner_control_flag = false;
	}
	
	void OnEnable()
	{
		// Stopping first keeps a single refresh loop running when the window is re-enabled.
		StopCoroutine("refresh");
		StartCoroutine("refresh");
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator refresh()
	{


		while(true)
		{	
			//=========

			gamest.Instance.strb = new System.Text.StringBuilder();
			gamest.Instance.strb.Append(auto_mine.auto_crystal.GetComponent<auto_mine>().total_cristal);
			// max_crystal is indexed by upgrade level, which reaches 19, so it needs an entry for
			// each level up to 19.
			gamest.Instance.strb.Append("/"+auto_mine.auto_crystal.GetComponent<auto_mine>().max_crystal[gamest.Instance.mine_max_upgrade]);
			collected_crystal.text = gamest.Instance.strb.ToString();

			//===
			gamest.Instance.strb = new System.Text.StringBuilder();
			
			// Output is the worker total on floors 0 to 9, doubled when buy_2x_crystal is 1. Any
			// other stored value leaves the label empty.
			switch(PlayerPrefs.GetInt("buy_2x_crystal"))
			{
			case 0:
			    gamest.Instance.strb.Append((gamest.Instance.mine_floor_woker[0]+gamest.Instance.mine_floor_woker[1]+gamest.Instance.mine_floor_woker[2]+gamest.Instance.mine_floor_woker[3]+gamest.Instance.mine_floor_woker[4]+gamest.Instance.mine_floor_woker[5]+gamest.Instance.mine_floor_woker[6]+gamest.Instance.mine_floor_woker[7]+gamest.Instance.mine_floor_woker[8]+gamest.Instance.mine_floor_woker[9]));

				break;
			case 1:
				gamest.Instance.strb.Append(((gamest.Instance.mine_floor_woker[0]+gamest.Instance.mine_floor_woker[1]+gamest.Instance.mine_floor_woker[2]+gamest.Instance.mine_floor_woker[3]+gamest.Instance.mine_floor_woker[4]+gamest.Instance.mine_floor_woker[5]+gamest.Instance.mine_floor_woker[6]+gamest.Instance.mine_floor_woker[7]+gamest.Instance.mine_floor_woker[8]+gamest.Instance.mine_floor_woker[9])*2));

				break;
			}
			
			creating_crystal.text = gamest.Instance.strb.ToString();

			//======

			gamest.Instance.strb = new System.Text.StringBuilder();
			// Gold figures are the crystal figures × 10. For example, 40 of 100 crystals shows
			// 400/1000.
			gamest.Instance.strb.Append(auto_mine.auto_crystal.GetComponent<auto_mine>().total_cristal*10);
			gamest.Instance.strb.Append("/"+(auto_mine.auto_crystal.GetComponent<auto_mine>().max_crystal[gamest.Instance.mine_max_upgrade]*10));
			collected_gold.text = gamest.Instance.strb.ToString();
			//===
			gamest.Instance.strb = new System.Text.StringBuilder();
			
			switch(PlayerPrefs.GetInt("buy_2x_crystal"))
			{
			case 0:
				// For example, 3 + 2 workers gives 50 gold, or 100 with the 2x purchase.
				gamest.Instance.strb.Append((gamest.Instance.mine_floor_woker[0]+gamest.Instance.mine_floor_woker[1]+gamest.Instance.mine_floor_woker[2]+gamest.Instance.mine_floor_woker[3]+gamest.Instance.mine_floor_woker[4]+gamest.Instance.mine_floor_woker[5]+gamest.Instance.mine_floor_woker[6]+gamest.Instance.mine_floor_woker[7]+gamest.Instance.mine_floor_woker[8]+gamest.Instance.mine_floor_woker[9])*10);

				break;
			case 1:
				gamest.Instance.strb.Append(((gamest.Instance.mine_floor_woker[0]+gamest.Instance.mine_floor_woker[1]+gamest.Instance.mine_floor_woker[2]+gamest.Instance.mine_floor_woker[3]+gamest.Instance.mine_floor_woker[4]+gamest.Instance.mine_floor_woker[5]+gamest.Instance.mine_floor_woker[6]+gamest.Instance.mine_floor_woker[7]+gamest.Instance.mine_floor_woker[8]+gamest.Instance.mine_floor_woker[9])*2*10));

				break;
			}
			creating_gold.text = gamest.Instance.strb.ToString();
			//======
			if(gamest.Instance.mine_max_upgrade==mine_max_upgrade_cost.Length)
			{
				// At the top level, 19 equals the table length, so a text id is shown instead of a
				// price.
				gamest.Instance.autotextsetup(cost,10145);
			}
			else
			{
				cost.text = mine_max_upgrade_cost[gamest.Instance.mine_max_upgrade].ToString();
			}

			yield return new WaitForSeconds(0.2f);


		}
	}
	public void mine_charge_crystal_collect()
	{
		// Collection happens inside auto_mine.
		auto_mine.auto_crystal.GetComponent<auto_mine>().crystal_get();		
	}

	public void mine_max_upgrade(){

		// The level check comes first, which keeps the cost lookup inside the table. For example,
		// level 0 costs 2500 gold and moves to level 1.
		if(gamest.Instance.mine_max_upgrade<mine_max_upgrade_cost.Length&&gamest.Instance.gold>=mine_max_upgrade_cost[gamest.Instance.mine_max_upgrade]){
			gamest.Instance.gold-=mine_max_upgrade_cost[gamest.Instance.mine_max_upgrade];
			gamest.Instance.mine_max_upgrade++;
		}
	}

	public void miner_control()
	{
		// Flipping this shows or hides every floor's miners on their next Update.
		miner_control_flag = !miner_control_flag;
	}
}

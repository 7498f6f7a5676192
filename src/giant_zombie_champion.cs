/*
 * Giant zombie variant with the highest base stats of these, stepping up from stage 101.
 */
using UnityEngine;

public class giant_zombie_champion : giant_zombie_ai {

	protected override void formating()
	{
		if(gamest.Instance.now_stage<101)
			set_status(6500, 800, 2.5f, 0.7f);
		else
			set_status(12000, 2000, 2f, 0.7f*1.2f);
	}
}

/*
 * Giant zombie variant whose base stats step up from stage 81 onward.
 */
using UnityEngine;

public class giant_stage_z1_ai : giant_zombie_ai {

	protected override void formating()
	{
		if(gamest.Instance.now_stage<81)
			set_status(4000, 300, 2.5f, 0.8f);
		else
			set_status(7000, 1200, 2f, 0.8f*1.2f);
	}
}

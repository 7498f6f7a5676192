/*
 * Giant zombie variant with more health and damage than giant_stage_z1_ai.
 */
using UnityEngine;

public class giant_stage_z2_ai : giant_zombie_ai {

	protected override void formating()
	{
		if(gamest.Instance.now_stage<81)
			set_status(5000, 400, 3f, 0.7f);
		else
			set_status(8000, 1400, 2.4f, 0.7f*1.2f);
	}
}

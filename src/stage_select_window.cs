/*
 * Builds the stage list for one world of 20 stages. format_stage clears the grid, sets the world
 * header sprite and adds one button per unlocked stage. It then preselects the last unlocked stage
 * in selected_number and now_stage, and gostage loads the battle scene.
 */
using System.Text;
using UnityEngine;


public class stage_select_window:MonoBehaviour {
	public UISprite temp_uisprite;
	public GameObject stage_seed;
	public UIGrid temp_grid;
	public UIScrollView tempscroll;
	public UILabel templabel;
	public static int selected_number;
    public static int world_global;
	void Start () {
	
	}
	void Update () {

	}

	public void format_stage(int world_type)
	{
        world_global = world_type;
        // The loop ends because NGUITools.Destroy detaches each child at once, which lowers
        // childCount.
        while (temp_grid.transform.childCount > 0)
		{
			NGUITools.Destroy(temp_grid.GetChild(0).gameObject);
		}

		gamest.Instance.strb = new StringBuilder();
		gamest.Instance.strb.Append("w");
		gamest.Instance.strb.Append(world_type + 1);
		temp_uisprite.spriteName = gamest.Instance.strb.ToString();
		temp_uisprite.MakePixelPerfect();
		temp_uisprite.transform.localScale = new Vector3(3, 3, 0);

		if(gamest.Instance.max_stage>=world_type)
		{
			// Unlocked stages in this world, capped at 20. World 1 with max_stage 27 gives min(20,
			// 28 − 20) = 8 buttons, stage_020 to stage_027, and selects 28.
			int stage_count = Mathf.Min(20, gamest.Instance.max_stage + 1 - (world_type * 20));
			
			for (int i = 0; i < stage_count; i++)
			{
				GameObject stage = NGUITools.AddChild(temp_grid.gameObject, stage_seed);
			stage.name = string.Format("stage_{0:D3}", world_type*20 + i);
			}
			if (stage_count == 1)
			{
				selected_number = world_type*20 +1;
				gamest.Instance.now_stage = world_type*20 +1;
			}
			else if (stage_count == 20)
			{
				selected_number = world_type*20 +20;
				gamest.Instance.now_stage = world_type*20 +20;
			}
			else
			{	
				selected_number = world_type*20 + stage_count;
				gamest.Instance.now_stage = world_type*20 + stage_count;
			}
			
		}
		temp_grid.Reposition();
		// After repositioning, the view jumps to the vertical end of its scroll range.
		tempscroll.SetDragAmount(0f, 1f, false);
		
	}

    public void gostage()
    {
        Application.LoadLevel("battle");
    }
}

/*
 * Sets up shared battle state when the scene's object wakes. It resets the static coin, crystal
 * and wave counters, restores normal time, and turns off collisions between several layer pairs.
 * end_stage shows the victory panel once per battle. The static fields belong to the class rather
 * than the object, so they are reinitialized here on each Awake.
 */
using UnityEngine;

public class battle_system : MonoBehaviour {
	public Sprite[] zombie_img_list;
	public string[] zombie_name_list;

	
	/// <summary>
	/// Static totals and flags that are reachable without a reference to this object. Awake resets
	/// them to zero, one or true for each new battle.
	/// </summary>
	public static int collected_coin;
	public static int collected_crystal;
	public static bool battling;
	public static int wave_count;
	public GameObject victory_pop;
	/// <summary>
	/// Points to the object running this script, assigned in Awake.
	/// </summary>
	public static GameObject battle_obj;
	/// <summary>
	/// A 192-by-2 table. C# requires the initializer to supply exactly 12 * 16 rows, so adding or
	/// removing a row without changing the dimension fails to compile.
	/// </summary>
	public int[,] zombie_status_list = new int[12 * 16,2] {
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{30, 0}, {50, 0}, {70, 0}, {100, 0},
															{30, 100}, {50, 100}, {70, 100}, {100, 100},
															{30, 200}, {50, 200}, {70, 200}, {100, 200},
															{30, 300}, {50, 300}, {70, 300}, {100, 300},
															{20, 0}, {40, 0}, {60, 0}, {80, 0},
															{20, 100}, {40, 100}, {60, 100}, {80, 100},
															{20, 200}, {40, 200}, {60, 200}, {80, 200},
															{20, 300}, {40, 300}, {60, 300}, {80, 300},
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{30, 0}, {50, 0}, {70, 0}, {100, 0},
															{30, 100}, {50, 100}, {70, 100}, {100, 100},
															{30, 200}, {50, 200}, {70, 200}, {100, 200},
															{30, 300}, {50, 300}, {70, 300}, {100, 300},
															{20, 0}, {40, 0}, {60, 0}, {80, 0},
															{20, 100}, {40, 100}, {60, 100}, {80, 100},
															{20, 200}, {40, 200}, {60, 200}, {80, 200},
															{20, 300}, {40, 300}, {60, 300}, {80, 300},
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{0, -300}, {10, -300}, {30, -300}, {50, -300},
															{0, -200}, {10, -200}, {30, -200}, {50, -200},
															{0, -100}, {10, -100}, {30, -100}, {50, -100},
															{0, 0}, {10, 0}, {30, 0}, {50, 0},
															{30, 0}, {50, 0}, {70, 0}, {100, 0},
															{30, 100}, {50, 100}, {70, 100}, {100, 100},
															{30, 200}, {50, 200}, {70, 200}, {100, 200},
															{30, 300}, {50, 300}, {70, 300}, {100, 300},
															{20, 0}, {40, 0}, {60, 0}, {80, 0},
															{20, 100}, {40, 100}, {60, 100}, {80, 100},
															{20, 200}, {40, 200}, {60, 200}, {80, 200},
															{20, 300}, {40, 300}, {60, 300}, {80, 300}, };

	// Use this for initialization
	void Awake () {
		battle_obj = gameObject;
		// Puts time back to normal speed in case a pause from another panel left timeScale at 0.
		Time.timeScale = 1;
		// Each call turns off physics contacts between the two named layers, so these layer names
		// must exist in the project's layer settings.
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("UFO"), LayerMask.NameToLayer ("magic"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("UFO"), LayerMask.NameToLayer ("magic_character"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("UFO"), LayerMask.NameToLayer ("monster"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("monster"), LayerMask.NameToLayer ("monster"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("monster"), LayerMask.NameToLayer ("UFO"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("hero"), LayerMask.NameToLayer ("magic"));
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("hero"), LayerMask.NameToLayer ("hero"));
		battling = true;
		collected_coin = 0;
		collected_crystal = 0;
		// Waves count from 1, while the coin and crystal totals start at zero.
		wave_count = 1;
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void end_stage(){
				// battling goes false after the first call, so later calls do nothing until Awake
				// sets it true again. The panel is activated first and then sent endrun.
				if (battling) {
						victory_pop.SetActive (true);
						victory_pop.SendMessage ("endrun");
						battling = false;
				}
		}

}

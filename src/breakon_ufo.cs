/*
 * Runs a boss fight for the current stage. When the object is enabled it creates a health bar and
 * sets health from a stage multiplier. Its Start coroutine then spawns one summoner per row of the
 * stage's table entry, one second apart, and checks health ten times a second to refresh the bar.
 * Other code lowers health through taken_damage. Once health is zero or below, it spawns the
 * explosion, destroys the summoners it made, tells the battle system and the "enamys" object to
 * finish, and destroys itself. Unity runs Awake and OnEnable before Start, so health and the spawn
 * offset are ready before the first summoner appears.
 */
using UnityEngine;
using System.Collections;

public class breakon_ufo : MonoBehaviour
{

		/// <summary>
		/// Spawn table indexed by gamest.Instance.now_stage, so that value must stay between 0 and
		/// 120 (121 rows). Each row of a stage's array describes one summoner: column 0 goes to its
		/// _type, column 1 to its unit_name and column 2 to its cooltime. For example, stage 1 has
		/// rows {0,0,10} and {0,1,10}, which give two type-0 summoners with unit names 0 and 1 and
		/// a cooltime of 10 each. A stage may have 1 to 8 rows, because summoners holds only 8 slots.
		/// </summary>
		private int[][,] stage_Monster_List = new int[][,] { 
				new int[1, 3]{{0, 0, 5}}, //0
				new int[2, 3]{{0, 0, 10}, {0, 1, 10}},
				new int[3, 3]{{0, 1, 10}, {0, 2, 13}, {0, 3, 16}}, //2 &&4
				new int[4, 3]{{0, 2, 10}, {0, 3, 13}, {0, 4, 16}, {1, 16, 20}}, 
				new int[4, 3]{{0, 4, 10}, {0, 5, 13}, {0, 6, 16}, {1, 16, 20}}, //4

				new int[3, 3]{{0, 2, 10}, {0, 5, 13}, {3, 4, 600}}, //5 Boss/
				new int[4, 3]{{0, 7, 5}, {0, 8, 5}, {0, 9, 5}, {1, 17, 10}},//6
				new int[4, 3]{{0, 9, 5}, {0, 10, 5}, {0, 11, 5}, {1, 18, 10}},//7 &&8
				new int[4, 3]{{0, 10, 5}, {0, 11, 5}, {0, 12, 5}, {1, 18, 10}},
				new int[4, 3]{{0, 1, 5}, {0, 3, 5}, {1, 19, 10}, {1, 20, 10}}, //9

				new int[4, 3]{{0, 8, 5}, {0, 9, 5}, {0, 10, 5}, {4, 13, 75}}, //10 Boss
				new int[4, 3]{{0, 2, 5}, {0, 6, 5}, {1, 20, 10}, {1, 21, 10}}, //11
				new int[4, 3]{{0, 5, 5}, {0, 6, 5}, {1, 23, 10}, {2, 0, 25}}, //12  
				new int[5, 3]{{0, 13, 5}, {0, 14, 5}, {1, 24, 10}, {1, 25, 10}, {2, 0, 25}}, //13
				new int[5, 3]{{0, 14, 5}, {0, 15, 5}, {1, 25, 10}, {1, 26, 10}, {2, 0, 25}}, //14

				new int[4, 3]{{0, 1, 5}, {0, 21, 10}, {1, 22, 10}, {3, 10, 60}}, //15 Boss
				new int[5, 3]{{0, 14, 5}, {0, 15, 5}, {1, 27, 10}, {1, 28, 10}, {2, 0, 25}}, //16
				new int[6, 3]{{0, 11, 5}, {0, 13, 5}, {1, 22, 10}, {1, 29, 10}, {1, 30, 10}, {2, 0, 25}},//17 &&18
				new int[6, 3]{{0, 14, 5}, {0, 15, 5}, {1, 29, 10}, {1, 30, 10}, {1, 31, 10}, {2, 0, 25}},
				new int[5, 3]{{0, 12, 5}, {0, 14, 5}, {0, 15, 5}, {1, 26, 10}, {4, 18, 75}}, //19 Boss

				new int[5, 3]{{0, 12, 5}, {1, 28, 10}, {1, 29, 10}, {3, 24, 60}, {2, 0, 25}},//20&&21
				new int[4, 3]{{5, 32, 5}, {5, 33, 5}, {5, 34, 5}, {5, 35, 7}},//21
				new int[4, 3]{{5, 36, 5}, {5, 37, 5}, {5, 39, 5}, {6, 48, 10}},//22&&24
				new int[5, 3]{{5, 33, 5}, {5, 36, 5}, {5, 37, 5}, {5, 38, 5}, {6, 49, 10}},
				new int[5, 3]{{5, 38, 5}, {5, 39, 5}, {5, 40, 5}, {6, 49, 10}, {6, 50, 10}},

				new int[3, 3]{{5, 35, 5}, {5, 36, 5}, {9, 37, 54}},//25 Boss
				new int[5, 3]{{5, 39, 4}, {5, 40, 5}, {5, 41, 5}, {6, 50, 11}, {6, 51, 11}},//26
				new int[5, 3]{{5, 41, 4}, {5, 42, 5}, {5, 43, 5}, {6, 51, 11}, {6, 53, 11}},//27&&28
				new int[5, 3]{{5, 44, 4}, {5, 45, 5}, {6, 53, 10}, {6, 54, 11}, {7, 0, 25}},
				new int[5, 3]{{5, 46, 4}, {6, 54, 10}, {6, 55, 10}, {6, 56, 11}, {7, 0, 25}},//29

				new int[5, 3]{{5, 42, 4}, {5, 43, 5}, {5, 44, 5}, {9, 38, 55}, {10, 50, 75}},//30 Boss
				new int[6, 3]{{5, 43, 4}, {5, 46, 5}, {6, 55, 10}, {6, 56, 11}, {6, 57, 11}, {7, 0, 25}},//31
				new int[7, 3]{{5, 37, 4}, {5, 46, 5}, {5, 47, 5}, {6, 57, 11}, {6, 58, 11}, {7, 59, 11}, {7, 0, 25}},//32&&33
				new int[5, 3]{{5, 32, 4}, {5, 36, 5}, {6, 58, 10}, {6, 59, 11}, {8, 0, 45}},
				new int[4, 3]{{6, 48, 10}, {6, 52, 10}, {7, 0, 24}, {8, 0, 45}},//34
				new int[6, 3]{{5, 40, 4}, {5, 42, 5}, {5, 46, 5}, {9, 39, 55}, {9, 43, 55}, {10, 52, 70}},//35

				new int[6, 3]{{5, 47, 4}, {6, 59, 10}, {6, 60, 11}, {6, 61, 11}, {7, 0, 25}, {8, 0, 45}}, //36
				new int[7, 3]{{5, 39, 4}, {5, 45, 5}, {6, 60, 10}, {6, 61, 11}, {6, 62, 11}, {7, 0, 25}, {8, 0, 45}}, //37
				new int[7, 3]{{5, 46, 4}, {5, 47, 5}, {6, 62, 10}, {6, 63, 11}, {7, 0, 25}, {8, 0, 45}, {8, 0, 45}}, //38
				new int[8, 3]{{5, 43, 4}, {5, 44, 5}, {6, 55, 10}, {6, 58, 11}, {7, 0, 25}, {8, 0, 45}, {9, 44, 55}, {10, 61, 70}}, //39 BOss
				new int[8, 3]{{5, 47, 4}, {6, 63, 11}, {9, 46, 55}, {9, 47, 55}, {10, 60, 70}, {10, 62, 70}, {7, 0, 25}, {8, 0, 45}}, //40

				#region normal wave

				new int[5, 3]{{11, 0, 5}, {12, 0, 10}, {17, 0, 45}, {15, 0, 20}, {14, 0, 25}}, //41
				new int[6, 3]{{11, 0, 5}, {12, 0, 10}, {17, 0, 45}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}}, //42
				new int[6, 3]{{11, 0, 5}, {13, 0, 15}, {17, 0, 45}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}}, //43
				new int[7, 3]{{11, 0, 5}, {13, 0, 15}, {17, 0, 45}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}}, //44
				new int[6, 3]{{11, 0, 5}, {23, 0, 50}, {13, 0, 15}, {17, 0, 45}, {15, 0, 20}, {14, 0, 25}}, //45

				new int[8, 3]{{11, 0, 4}, {16, 0, 35}, {17, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}, {22, 0, 40}}, //46
				new int[5, 3]{{11, 0, 4}, {12, 0, 9}, {13, 0, 15}, {18, 0, 40}, {15, 0, 20}}, //47
				new int[6, 3]{{11, 0, 4}, {12, 0, 9}, {13, 0, 15}, {18, 0, 40}, {15, 0, 20}, {14, 0, 25}}, //48
				new int[7, 3]{{11, 0, 4}, {12, 0, 9}, {13, 0, 15}, {18, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}}, //49
				new int[6, 3]{{11, 0, 4}, {13, 0, 15}, {24, 0, 65}, {14, 0, 25}, {21, 0, 60}, {22, 0, 40}}, //50

				new int[8, 3]{{11, 0, 4}, {12, 0, 8}, {13, 0, 14}, {18, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}}, //51
				new int[7, 3]{{11, 0, 4}, {12, 0, 8}, {13, 0, 14}, {19, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}}, //52
				new int[8, 3]{{11, 0, 4}, {12, 0, 8}, {13, 0, 14}, {19, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}}, //53
				new int[8, 3]{{11, 0, 4}, {12, 0, 8}, {13, 0, 14}, {16, 0, 30}, {14, 0, 25}, {14, 0, 25}, {22, 0, 40}, {21, 0, 60}}, //54
				new int[8, 3]{{11, 0, 4}, {23, 0, 50}, {24, 0, 65}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}, {22, 0, 40}}, //55

				new int[8, 3]{{11, 0, 3}, {12, 0, 7}, {13, 0, 14}, {16, 0, 30}, {15, 0, 20}, {14, 0, 25}, {21, 0, 60}, {22, 0, 40}}, //56
				new int[8, 3]{{11, 0, 3}, {12, 0, 7}, {13, 0, 14}, {16, 0, 30}, {19, 0, 40}, {15, 0, 20}, {14, 0, 25}, {20, 0, 30}}, //57
				new int[8, 3]{{11, 0, 3}, {12, 0, 7}, {13, 0, 14}, {16, 0, 30}, {19, 0, 40}, {15, 0, 20}, {14, 0, 25}, {21, 0, 60}}, //58
				new int[8, 3]{{23, 0, 50}, {23, 0, 50}, {24, 0, 65}, {14, 0, 25}, {20, 0, 30}, {21, 0, 60}, {21, 0, 60}, {22, 0, 40}}, //59
				new int[8, 3]{{11, 0, 3}, {23, 0, 50}, {23, 0, 50}, {24, 0, 65}, {24, 0, 65}, {14, 0, 25}, {22, 0, 40}, {22, 0, 40}}, //60

				#endregion

				new int[2, 3]{{0, 64, 5}, {0, 65, 5}}, //61 
				new int[3, 3]{{0, 65, 5}, {0, 66, 5}, {0, 67, 5}},//62 &&64
				new int[4, 3]{{0, 66, 5}, {0, 67, 5}, {0, 68, 5}, {1, 80, 10}},
				new int[4, 3]{{0, 68, 5}, {0, 69, 5}, {0, 70, 5}, {1, 80, 10}},
				new int[3, 3]{{0, 66, 5}, {0, 69, 5}, {26, 68, 60}}, //65Boss

				new int[4, 3]{{0, 71, 5}, {0, 72, 5}, {0, 73, 5}, {1, 81, 10}}, //66&&67
				new int[4, 3]{{0, 73, 5}, {0, 74, 5}, {0, 75, 5}, {1, 82, 10}},
				new int[4, 3]{{0, 74, 5}, {0, 75, 5}, {0, 76, 5}, {1, 82, 10}},
				new int[4, 3]{{0, 65, 5}, {0, 67, 5}, {1, 83, 10}, {1, 84, 10}},//69
				new int[4, 3]{{0, 72, 5}, {0, 73, 5}, {0, 74, 5}, {27, 77, 75}},//70Boss

				new int[4, 3]{{0, 66, 5}, {0, 70, 5}, {1, 84, 10}, {1, 85, 10}},//71&&72
				new int[4, 3]{{0, 69, 5}, {0, 70, 5}, {1, 87, 10}, {25, 64, 25}},
				new int[5, 3]{{0, 77, 5}, {0, 78, 5}, {1, 88, 10}, {1, 89, 10}, {25, 64, 25}},
				new int[5, 3]{{0, 78, 5}, {0, 79, 5}, {1, 89, 10}, {1, 90, 10}, {25, 64, 25}},//74
				new int[4, 3]{{0, 65, 5}, {0, 85, 10}, {1, 86, 10}, {26, 74, 60}},//75 Boss

				new int[5, 3]{{0, 78, 5}, {0, 79, 5}, {1, 91, 10}, {1, 92, 10}, {2, 64, 25}},
				new int[6, 3]{{0, 75, 5}, {0, 77, 5}, {1, 86, 10}, {1, 93, 10}, {1, 94, 10}, {2, 64, 25}},
				new int[6, 3]{{0, 78, 5}, {0, 79, 5}, {1, 93, 10}, {1, 94, 10}, {1, 95, 10}, {2, 64, 25}},//78&&79
				new int[5, 3]{{0, 76, 5}, {0, 78, 5}, {0, 79, 5}, {1, 90, 10}, {27, 82, 75}},
				new int[5, 3]{{0, 76, 5}, {1, 92, 10}, {1, 93, 10}, {26, 88, 60}, {2, 64, 25}},//80Boss

				new int[4, 3]{{5, 96, 4}, {5, 97, 5}, {5, 98, 5}, {5, 99, 7}},//81
				new int[4, 3]{{5, 100, 4}, {5, 101, 5}, {5, 103, 5}, {6, 112, 10}},
				new int[5, 3]{{5, 97, 4}, {5, 100, 5}, {5, 101, 5}, {5, 102, 5}, {6, 113, 10}},//83
				new int[5, 3]{{5, 102, 4}, {5, 103, 5}, {5, 104, 5}, {6, 113, 10}, {6, 114, 10}},//84
				new int[3, 3]{{5, 99, 4}, {5, 100, 5}, {29, 101, 54}},//85 Boss

				new int[5, 3]{{5, 103, 4}, {5, 104, 5}, {5, 105, 5}, {6, 114, 11}, {6, 115, 11}},//86
				new int[5, 3]{{5, 105, 4}, {5, 106, 5}, {5, 107, 5}, {6, 115, 11}, {6, 117, 11}},//87&&88
				new int[5, 3]{{5, 108, 4}, {5, 109, 5}, {6, 117, 10}, {6, 118, 11}, {28, 64, 25}},
				new int[5, 3]{{5, 110, 4}, {6, 118, 10}, {6, 119, 10}, {6, 120, 11}, {28, 64, 25}},//89
				new int[5, 3]{{5, 106, 4}, {5, 107, 5}, {5, 108, 4}, {29, 102, 55}, {30, 114, 75}},//90 Boss

				new int[6, 3]{{5, 107, 4}, {5, 110, 5}, {6, 119, 10}, {6, 120, 11}, {6, 121, 11}, {28, 64, 25}},//91
				new int[7, 3]{{5, 101, 4}, {5, 110, 5}, {5, 111, 5}, {6, 121, 11}, {6, 122, 11}, {28, 123, 11}, {28, 64, 25}},//92
				new int[5, 3]{{5, 96, 4}, {5, 100, 5}, {6, 122, 10}, {6, 123, 11}, {8, 64, 45}},//93
				new int[4, 3]{{6, 112, 10}, {6, 116, 10}, {28, 64, 24}, {8, 64, 45}},//94
				new int[6, 3]{{5, 104, 5}, {5, 106, 5}, {5, 110, 5}, {29, 103, 55}, {29, 107, 55}, {30, 116, 70}},//95
				new int[6, 3]{{5, 111, 4}, {6, 123, 10}, {6, 124, 11}, {6, 125, 11}, {28, 64, 25}, {8, 64, 45}},//96

				new int[7, 3]{{5, 103, 4}, {5, 109, 5}, {6, 124, 10}, {6, 125, 11}, {6, 126, 11}, {28, 64, 25}, {8, 64, 45}},//97
				new int[7, 3]{{5, 110, 4}, {5, 111, 5}, {6, 126, 10}, {6, 127, 11}, {28, 64, 25}, {8, 64, 45}, {8, 64, 45}},//98
				new int[8, 3]{{5, 107, 4}, {5, 108, 5}, {6, 119, 10}, {6, 122, 11}, {28, 64, 25}, {8, 64, 45}, {29, 108, 55}, {30, 125, 70}},//99
				new int[8, 3]{{5, 111, 4}, {6, 127, 11}, {29, 110, 55}, {29, 111, 55}, {30, 124, 70}, {30, 126, 70}, {28, 64, 25}, {8, 64, 45}},

				#region start wave

				new int[5, 3]{{31, 0, 5}, {32, 0, 10}, {37, 0, 45}, {35, 0, 20}, {34, 0, 25}},//101
				new int[6, 3]{{31, 0, 5}, {32, 0, 10}, {37, 0, 45}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}},//102&&104
				new int[6, 3]{{31, 0, 5}, {33, 0, 15}, {37, 0, 45}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}},
				new int[7, 3]{{31, 0, 5}, {33, 0, 15}, {37, 0, 45}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}},//104
				new int[6, 3]{{31, 0, 5}, {42, 0, 50}, {33, 0, 15}, {37, 0, 45}, {35, 0, 20}, {34, 0, 25}},//105

				new int[8, 3]{{31, 0, 4}, {36, 0, 35}, {37, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}, {22, 0, 40}},//106
				new int[5, 3]{{31, 0, 4}, {32, 0, 9}, {33, 0, 15}, {38, 0, 40}, {35, 0, 20}},//107
				new int[6, 3]{{31, 0, 4}, {32, 0, 9}, {33, 0, 15}, {38, 0, 40}, {35, 0, 20}, {34, 0, 25}},//108
				new int[7, 3]{{31, 0, 4}, {32, 0, 9}, {33, 0, 15}, {38, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}},//109
				new int[6, 3]{{31, 0, 4}, {33, 0, 15}, {43, 0, 65}, {34, 0, 25}, {41, 0, 60}, {22, 0, 40}},//110

				new int[8, 3]{{31, 0, 4}, {32, 0, 8}, {33, 0, 14}, {38, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}},//111
				new int[7, 3]{{31, 0, 4}, {32, 0, 8}, {33, 0, 14}, {39, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}},//112
				new int[8, 3]{{31, 0, 4}, {32, 0, 8}, {33, 0, 14}, {39, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}},//113
				new int[8, 3]{{31, 0, 4}, {32, 0, 8}, {33, 0, 14}, {36, 0, 30}, {34, 0, 25}, {34, 0, 25}, {22, 0, 40}, {41, 0, 60}},//114
				new int[8, 3]{{31, 0, 4}, {42, 0, 50}, {43, 0, 65}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}, {22, 0, 40}},//115

				new int[8, 3]{{31, 0, 4}, {32, 0, 7}, {33, 0, 14}, {36, 0, 30}, {35, 0, 20}, {34, 0, 25}, {41, 0, 60}, {22, 0, 40}},//116
				new int[8, 3]{{31, 0, 4}, {32, 0, 7}, {33, 0, 14}, {36, 0, 30}, {39, 0, 40}, {35, 0, 20}, {34, 0, 25}, {40, 0, 30}},//117
				new int[8, 3]{{31, 0, 4}, {32, 0, 7}, {33, 0, 14}, {36, 0, 30}, {39, 0, 40}, {35, 0, 20}, {34, 0, 25}, {41, 0, 60}},//118
				new int[8, 3]{{42, 0, 50}, {42, 0, 50}, {43, 0, 65}, {34, 0, 25}, {40, 0, 30}, {41, 0, 60}, {41, 0, 60}, {22, 0, 40}},//119
				new int[8, 3]{{31, 0, 4}, {42, 0, 50}, {42, 0, 50}, {43, 0, 65}, {43, 0, 65}, {34, 0, 25}, {22, 0, 40}, {22, 0, 40}}//120

				#endregion

		};

		public Animator avata;


		public GameObject _damage_view;

		/// <summary>
		/// Prefab for the boss health bar; OnEnable makes a copy and points its UFO_hpbar target at
		/// this object.
		/// </summary>
		public GameObject hp_bar;
		/// <summary>
		/// Prefab copied once per table row in Start; each copy must carry an Object_Summoner
		/// component, since Start writes to it straight away.
		/// </summary>
		public GameObject summoner_obj;
		/// <summary>
		/// Prefab spawned at this object's position once health is gone.
		/// </summary>
		public GameObject boom;
		/// <summary>
		/// Prefab of the meteor swarm that call_meteor starts (infinity sends it every 30 s).
		/// </summary>
		public GameObject meteor_swarm;

		/// <summary>
		/// The health bar instance made in OnEnable; Start writes its progress value.
		/// </summary>
		private GameObject temp_hp_bar;
		private float time;
		/// <summary>
		/// Offset added to this object's position for every summoner, set in OnEnable to (-0.7,
		/// -0.2, 0).
		/// </summary>
		private Vector3 summon_offset;

		/// <summary>
		/// Starting health, kept so the bar can show now_hp as a fraction of it.
		/// </summary>
		private float max_hp;
		/// <summary>
		/// Current health; taken_damage lowers it, and Start ends the fight when it is no longer
		/// above zero. Nothing clamps it, so it can go negative.
		/// </summary>
		private float now_hp;
		/// <summary>
		/// Summoners spawned for this stage, with slot i holding row i; Start later destroys the
		/// same number of slots.
		/// </summary>
		private GameObject[] summoners = new GameObject[8];
		/// <summary>
		/// Unity runs this as a coroutine, so the spawning, the health checks and the death
		/// sequence happen in order across many frames within this one call.
		/// </summary>
		IEnumerator Start ()
		{
				// Spawning takes about one second per row, for example four seconds for a four-row
				// stage, and always runs to the end even if health drops to zero meanwhile.
				for (int i=0; i<stage_Monster_List[gamest.Instance.now_stage].GetLength(0); i++) {
						// Every summoner appears at the same spot, offset from the boss by
						// summon_offset.
						summoners [i] = (GameObject)Instantiate (summoner_obj, transform.position + summon_offset, transform.rotation);
						// Copies the row's three columns onto the new summoner in the same frame
						// it is created, before the next wait.
						summoners [i].GetComponent<Object_Summoner> ()._type = stage_Monster_List [gamest.Instance.now_stage] [i, 0];
						summoners [i].GetComponent<Object_Summoner> ().unit_name = stage_Monster_List [gamest.Instance.now_stage] [i, 1];
						summoners [i].GetComponent<Object_Summoner> ().cooltime = stage_Monster_List [gamest.Instance.now_stage] [i, 2];
						yield return new WaitForSeconds (1.0f);
				}
				// Health checks begin only after every summoner has been spawned; damage taken
				// earlier still counts, but the bar is not redrawn until here. If max_hp and
				// now_hp start at 0, this loop is skipped and the boss explodes as soon as
				// spawning ends, with no division by zero.
				while (now_hp>0) {
						// The bar value is the remaining fraction; for example, 3000 of 4000
						// health gives 0.75.
						temp_hp_bar.GetComponent<UFO_hpbar>().temp_UIProgressBar.value=now_hp/max_hp;
						yield return new WaitForSeconds(0.1f);
				}
				// Health may have fallen below zero, which would give a negative fraction, so the
				// bar is set to exactly 0 instead.
				temp_hp_bar.GetComponent<UFO_hpbar>().temp_UIProgressBar.value=0;


				// Quaternion.Euler(0, 0, 0) is the identity rotation, so the explosion ignores the
				// boss's own rotation.
				Instantiate (boom, transform.position, Quaternion.Euler (0, 0, 0));
				// A short pause lets the explosion show before the summoners vanish.
				yield return new WaitForSeconds (0.2f);
				// Loops over the same row count as the spawn loop, so each summoner created there
				// is destroyed here; now_stage must not change in between, or the two counts would
				// differ.
				for (int i=0; i<stage_Monster_List[gamest.Instance.now_stage].GetLength(0); i++) {
						Destroy (summoners [i]);
				}
				// SendMessage calls its receivers right away, so both stage-end messages are
				// handled before this object is destroyed.
				battle_system.battle_obj.SendMessage ("end_stage");
				// Needs an active object named "enamys" in the scene; GameObject.Find returns null
				// otherwise.
				GameObject.Find("enamys").SendMessage("destroy");
				Destroy (this.gameObject);
				yield return new WaitForSeconds (3.0f);
				yield return 0;
		}
		void Awake(){
				init ();
		}

		void init ()
		{
		}
		/// <summary>
		/// Runs on every enable, so each enable creates another bar and refills health to the full
		/// amount.
		/// </summary>
		void OnEnable ()
		{
				temp_hp_bar = (GameObject)Instantiate (hp_bar);
				temp_hp_bar.GetComponent<UFO_hpbar> ().target = gameObject;
				// Health scales with the stage's enamy_strong entry; a multiplier of 2 gives 8000
				// for both max_hp and now_hp.
				max_hp =now_hp= 4000 * gamest.Instance.enamy_strong[gamest.Instance.now_stage];
				summon_offset = new Vector3 (-0.7f, -0.2f, 0);

		}
		void Update ()
		{

		}
		/// <summary>
		/// Plays clip 4 from the shared effect_sound list, waits one second, then asks the battle
		/// system to end the stage; it must be started as a coroutine to run.
		/// </summary>
		IEnumerator end_battle ()
		{
				effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[4]);

				yield return new WaitForSeconds (1.0f);
				battle_system.battle_obj.SendMessage ("end_stage");
				yield return 0;
		}
		void call_meteor ()
		{
				Instantiate (meteor_swarm, transform.position, transform.rotation);
		}
		/// <summary>
		/// Each hit plays clip 12 from the shared effect_sound list and subtracts the amount from
		/// now_hp. Once Start's checks have begun, the bar updates at the next 0.1-second check,
		/// and the boss dies at the first check after health reaches zero or below. A negative
		/// amount adds health.
		/// </summary>
		public void taken_damage (float _damage)
		{
				effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [12]);
				now_hp -= _damage;
		}
}

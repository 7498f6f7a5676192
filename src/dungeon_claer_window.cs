/*
 * Shows the crystal reward for the current mine when the window opens. On win it grants the
 * reward, marks that mine cleared and loads the castle scene.
 */
using UnityEngine;

public class dungeon_claer_window : MonoBehaviour {

    public UILabel reward   ;

    private bool pressed;

    int[] win_reward = new int[10] { 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000 };

	void Start () {
	
	}

    void OnEnable()
    {
        reward.text = win_reward[gamest.Instance.now_mine].ToString();
        this.pressed = false;
        Dungeon_hero.battle_able = false;
    }
    
    void Update()
    {

	}

    public void win()
    {
        // pressed blocks a second grant while the scene load is pending, and OnEnable clears it.
        if (!pressed)
        {
            gamest.Instance.crystal_plus(win_reward[gamest.Instance.now_mine]); 
            gamest.Instance.mine_floor[gamest.Instance.now_mine] = true;
            pressed = true;
            Application.LoadLevel("castle");
        }
    }
}

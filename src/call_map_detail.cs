/*
 * World-map button that stays hidden until max_stage reaches 20 stages per world and sends its
 * world number to stage_board's format_stage.
 */
using UnityEngine;

public class call_map_detail : MonoBehaviour
{
    public int world_count;
    public GameObject stage_board;

    void Start()
    {
        // Integer division: max_stage 39 gives 1, so world 2 stays hidden until 40.
        if (gamest.Instance.max_stage / 20 < world_count) { gameObject.SetActive(false); }
    }

    void Update()
    {

    }

    public void send_world_type()
    {
        stage_board.SendMessage("format_stage",world_count);
    }
}

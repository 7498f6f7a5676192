/*
 * Paces this object back and forth along x in FixedUpdate, mirroring its x scale at each turn.
 */
using UnityEngine;

public class npc_move : MonoBehaviour
{
    bool move_direction = false;
    float count;
    public float max_move;

    void Start()
    { 
    }

    void Update()
    {
    }

    void FixedUpdate()
    {
        if (!move_direction)
        {
            if (count >= max_move)
            {
                move_direction = true;
                Flip();
                count = 0;
            }
            // count is both the distance counter and the step size. It grows by 0.0001 each
            // physics step, and the grown value is added to x, so the walk speeds up until count
            // reaches max_move. Then count resets to 0 and the direction reverses.
            transform.position += new Vector3(count += 0.0001f, 0, 0);
        }
        else if (move_direction)
        {
            if (count <= -max_move)
            {
                move_direction = false;
                Flip();
                count = 0;
            }
            transform.position += new Vector3(count -= 0.0001f, 0, 0);
        }
    }

    void Flip()
    {
        Vector3 theScale = transform.localScale;

        // Scale x becomes 1 while count runs negative (moving toward −x) and −1 while it runs
        // positive.
        if (!move_direction) { 
            theScale.x = -1;
        }
        else if (move_direction) {
            theScale.x = 1;
        }
        
        transform.localScale = theScale;
    }
}

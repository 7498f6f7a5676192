/*
 * Refreshes this label with battle_system.collected_coin every 0.3 seconds for as long as the
 * object lives.
 */
using UnityEngine;
using System.Collections;

public class collected_coin_label : MonoBehaviour
{
    

    IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.3f);
            GetComponent<UILabel>().text = battle_system.collected_coin.ToString();
        }
    }

    void Update()
    {

    }
}

using UnityEngine;

public class npc_commant_system : MonoBehaviour
{
    UILabel temp;
    public int number;
    float count;

    int[] str_temp = new int[6] { 10079, 10099, 10131, 10002, 10168, 10378 };

    void Start()
    {
        temp = GetComponent<UILabel>(); 
        gamest.Instance.autotextsetup(temp, str_temp[number]);
    }

    void Update()
    {
        if (count > 0)
        {
            count -= Time.deltaTime;
        }
        else if (count <= 0)
        {
            gamest.Instance.autotextsetup(temp, str_temp[number]);
        } 
    }

    public void receive_massage(string _str_temp)
    {
        temp.text = _str_temp;

        count = 3f;
    }

    public void info_massage(string _str_temp)
    {
        temp.text = _str_temp;

        count = 0.1f;
    }
}

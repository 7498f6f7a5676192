using UnityEngine;

public class obj_tag : MonoBehaviour
{
    UILabel temp_UILabel;
    public int number;
    string[] name_list = new string[3] {"바\n이\n킹", "아\n처", "대\n포" };

    void Start()
    {
        temp_UILabel = GetComponent<UILabel>();
        temp_UILabel.text = name_list[number];
    }

    void Update()
    {
    }
}

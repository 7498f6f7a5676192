/*
 * Sets this label's text once to one of three fixed names, chosen by number. The names have a
 * newline between characters so they read vertically.
 */
using UnityEngine;

public class obj_tag : MonoBehaviour
{
    UILabel label;
    public int number;
    string[] name_list = new string[3] {"바\n이\n킹", "아\n처", "대\n포" };

    void Start()
    {
        label = GetComponent<UILabel>();
        label.text = name_list[number];
    }

    void Update()
    {
    }
}

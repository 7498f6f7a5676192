/*
 * Sets this label once, at Start, to one of eight fixed sign names chosen by sign_nember.
 */
using UnityEngine;

public class sign_script : MonoBehaviour
{
    UILabel label;
    public int sign_nember;
    string[] sign_names = new string[] { "서기관", "대장장이", "채광 책임자", "교관", "상인", "마법사", "입구", "출구" }; 

    void Start()
    {
        label = GetComponent<UILabel>();
        label.text = sign_names[sign_nember];
    }
}

using UnityEngine;

public class sign_script : MonoBehaviour
{
    UILabel temp;
    public int sign_nember;
    string[] _name = new string[] { "서기관", "대장장이", "채광 책임자", "교관", "상인", "마법사", "입구", "출구" }; 

    void Start()
    {
        temp = GetComponent<UILabel>();
        temp.text = _name[sign_nember];
    }
}

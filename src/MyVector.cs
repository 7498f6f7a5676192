/*
 * Plain value types for 2D and 3D float vectors, plus three small data holders for spell option
 * levels, unit upgrade state and localized text entries; gamest keeps arrays and a list of the
 * holders and saves or loads their public fields.
 */
using UnityEngine;

public struct MyVector2 {
    public float x;
    public float y;

    public MyVector2(float x, float y) {
        this.x = x;
        this.y = y;
    }
    
    /// <summary>
    /// Squares are summed in float before Math.Sqrt widens to double, e.g. (3,4) gives 9+16=25 and
    /// then 5.0; very large components can overflow the float sum to infinity first.
    /// </summary>
    public double Length() {
        return System.Math.Sqrt(x * x + y * y);
    }
}

public struct MyVector3 {
    public float x;
    public float y;
    public float z;

    public MyVector3(float x, float y, float z) {
        this.x = x;
        this.y = y;
        this.z = z;
    }
    public double Length() {
        return System.Math.Sqrt(x * x + y * y + z * z);
    }

}

public class spell_option_level {
    public int option1;
    public int option2;
    public int option3;

    public spell_option_level(int _option1,int _option2,int _option3) {
        option1 = _option1;
        option2 = _option2;
        option3 = _option3;
    }

}

public class unit {

    public int unit_grade;
    public int skill_level;
    public int reduce_time;

    public unit(int _unit_grade,int _skill_level,int _reduce_time) {
        unit_grade = _unit_grade;
        skill_level = _skill_level;
        reduce_time = _reduce_time;
    }
}

public class text_group {
    public int text_number;
    public int text_size;
    /// <summary>
    /// Holds an alignment label that gamest.autotextsetup matches against three fixed strings; any
    /// other value leaves label alignment unchanged.
    /// </summary>
    public string text_sort;
    public string text_word;

    public text_group(int _text_number ,int _text_size, string _text_sort, string _text_word) {
        text_number = _text_number;
        text_size = _text_size;
        text_sort = _text_sort;
        text_word = _text_word;
    }

}

/*
 * On enable, publishes this object's ex_number as Android_quit_macro's exit status.
 */
using UnityEngine;

public class set_exit_number : MonoBehaviour {
	public int ex_number;
	void Start () {
	}
    void OnEnable()
    {
        Android_quit_macro.exit_status = ex_number;
    }
	void Update () {
	
	}
}

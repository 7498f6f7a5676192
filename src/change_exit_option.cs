/*
 * Stores the configured number in Android_quit_macro.exit_status whenever change_option is called.
 */
using UnityEngine;

public class change_exit_option : MonoBehaviour {
	public int number;
	public void change_option() {
		Android_quit_macro.exit_status = number;
	}
}

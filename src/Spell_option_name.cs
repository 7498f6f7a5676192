/*
 * Holds three display strings, one per upgradable spell option, set once by the constructor.
 */
using UnityEngine;

public class Spell_option_name  {
	public string option1;
	public string option2;
	public string option3;
	
	public Spell_option_name(string _option1,string _option2,string _option3)
	{
		option1=_option1;
		option2=_option2;
		option3=_option3;
	}
}

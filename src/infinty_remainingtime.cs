/*
 * Counts survival seconds in infinite mode. After a 4 s delay it adds one each second while the
 * hero lives. Every 10 s it raises now_stage, and every 30 s it tells an existing UFO to call a
 * meteor.
 */
using UnityEngine;
using System.Collections;

public class infinty_remainingtime : MonoBehaviour 
{
	UILabel templabel;
	public static float time=0;
	public hero_control hero;


	void Awake()
	{
		templabel  = GetComponent<UILabel>();
		templabel.text="0";
		// The static timer is reset here, because the value would otherwise carry over between
		// scenes.
		time=0;
	}

	IEnumerator Start()
	{
		yield return new WaitForSeconds(4.0f);
		while(true)
		{
			yield return new WaitForSeconds(1.0f);
			if(hero.now_hp>0)
			{
				time++;
				templabel.text = time.ToString();
				if(time%10==0)
				{
					gamest.Instance.now_stage++;
				}
				if(time%30==0)
				{
					GameObject ufo = GameObject.Find("UFOsm(Clone)");
					if(ufo!=null)
						ufo.SendMessage("call_meteor");
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

/*
 * Plays a short two-speaker dialogue. Each line is "speaker=text". The current speaker is shown
 * full size with a moving mouth, and the other is shrunk with a frozen mouth. Gameplay pause
 * objects stay hidden until the player has clicked through every line.
 */
using UnityEngine;
public class mine_comment : MonoBehaviour {
	public GameObject hero;
	public GameObject npc;

	public UILabel npc_label;
	public UILabel hero_label;

	public Animator npc_mouth;
	public Animator hero_mouth;

	public GameObject[] pause;

    string[] talk_lines =
        {
		"hero=에릭: 헉..",
		"npc=비서: 화면을 마구 터치해주십시오!!"
	};

	int i=0;




	void Start()
	{
		for(int a=0;a<pause.Length;a++)
		                {
				                pause[a].SetActive(false);
		                }

		i=0;
		dehwa(talk_lines[0]);
		i++;


	}

	void Update()
	{
	}

    //=========================================================

	public void dehwa(string _talk){
	    // The speaker tag is before the first '='. A line with no '=' would fail when reading
	    // talk_parts[1].
	    string[] talk_parts = _talk.Split('=');
		switch(talk_parts[0])
		{
		case "npc":
				// The hero's negative x scale keeps it mirrored. The listener shrinks to 0.7.
				hero.transform.localScale=new Vector3(-0.7f,0.7f,0);	    	
				npc.transform.localScale=new Vector3(1.0f,1.0f,0);	 
						
				npc_mouth.speed =1;
				npc_label.text = talk_parts[1];
				// Rebind resets the listener's animator and speed 0 freezes it.
				hero_mouth.Rebind();
				hero_mouth.speed =0;
				break;
		// A tag other than npc or hero changes nothing.
		case "hero":
				npc.transform.localScale=new Vector3(0.7f,0.7f,0);
				hero.transform.localScale=new Vector3(-1.0f,1.0f,0);	    						
				hero_mouth.speed =1;
				hero_label.text = talk_parts[1];
				npc_mouth.Rebind();
				npc_mouth.speed =0;
				break;
		}

		System.GC.Collect();
	}

	/// <summary>
	/// An extra step here skips a line. If i goes past the line count, OnClick does nothing.
	/// </summary>
	public void countplus()
	{
		i++;
	}

	void OnClick(){
		if(i<talk_lines.Length)
		{
			dehwa(talk_lines[i]);
			i++;
		}

		else if(i==talk_lines.Length)
		{
			for(int a=0;a<pause.Length;a++)
			                {
					                pause[a].SetActive(true);
			                }
			gameObject.SetActive(false);
		}
	}

}

/*
 * Runs the tutorial dialogue for early stages: the current stage picks one of the scripts, and
 * each click shows its next line. Each line is a speaker tag and text joined by '='. dehwa
 * enlarges the speaking portrait, shrinks the other, writes the text into the speaker's label and
 * animates only the speaker's mouth. After the last line the next click hides destory and the
 * object two levels up; from max_stage 5 on, that object is hidden at once.
 */
using UnityEngine;

public class battle_comment : MonoBehaviour
{
    public GameObject[] arrow_list;

    
    public GameObject hero;
    public GameObject npc;

    public UILabel npc_label;
    public UILabel hero_label;

    public Animator npc_mouth;
    public Animator hero_mouth;

    public static bool eventkey = false;

    int i = 0;
    public GameObject destory;

    //5개의 배열 선언..
    private string[][] scripts = new string[][]{
                                        new string[] {"npc=비서: 조작법을 안내해드리겠습니다.", "npc=비서: 화면 좌측 하단의 좌우 이동버튼으로 이동, \n우측 하단의 공격버튼으로 공격을 할 수 있습니다.", "npc=비서: 공격버튼을 연타하면 빠른 공격을,\n누르고 있으면 초당 4회의 공격을 합니다.\n자동 소환 우측 키패드 변환을 누르시면 키패드와 디패드의 조작방식중 고르실수 있습니다.","hero=에릭: 이 정도는 나도 알쥐.. 게임광이니까!","npc=비서: 튜토리얼 동안은 신의 가호를 받아 아무런 피해도 입지 않고 제한 시간도 무제한입니다." },
                                        new string[] { "npc=비서: 가볍게 좀비를 상대하세요.", "hero=에릭: ㅇㅇ~"},
                                        new string[] { "npc=비서: 오토 버튼을 활성화하면 파티원들이 자동으로 소환됩니다. 하지만 전술적인 이점을 얻기 위해서는 직접 소환 하셔야 할때도 있습니다."},
                                        new string[] { "npc=비서: 마법은 한스테이지에 한번만 사용가능하니 신중에 신중을 기해 사용해주세요.", "npc=비서: UFO는 마법이 통하지 않습니다.","hero=에릭: 좀 치사하군." },
                                        new string[] { "npc=비서: 1%의 위엄을 보여주세요!", "hero=에릭: 히히 다주긴다냥!!"  }
                                        };

    void Start()
    {

        

        // Only players whose max_stage is below 5 see it; now_stage must then lie between 1 and 5
        // to index scripts.
        if (gamest.Instance.max_stage < 5)
        {
            i=0;
            dehwa(scripts[(gamest.Instance.now_stage-1)][0]);
            destory.SetActive(true);
            // i now points at the second line, which the first click shows.
            i++;
        }
        else
        {
            gameObject.transform.parent.parent.gameObject.SetActive(false);
        }
    }

    void Update()
    {

    }

    public void dehwa(string _talk)
    {
        // Splitting on '=' leaves the speaker tag in index 0 and the text in index 1; a tag other
        // than npc or hero changes nothing.
        string[] str_line = _talk.Split('=');

        switch (str_line[0])
        {
                
            case "npc":
                // The hero's x scale stays negative so it remains mirrored while shrinking to 0.7
                // as the listener.
                hero.transform.localScale = new Vector3(-0.7f, 0.7f, 0f);
                npc.transform.localScale = new Vector3(1f, 1f, 0f);
                npc_mouth.speed = 1f;

                npc_label.text = str_line[1];

                // Rebind resets the listener's mouth animation and speed 0 freezes it, so only the
                // speaker's mouth moves.
                hero_mouth.Rebind();
                hero_mouth.speed = 0;
                break;
            case "hero":
                npc.transform.localScale = new Vector3(0.7f, 0.7f, 0f);
                hero.transform.localScale = new Vector3(-1f, 1f, 0f);
                hero_mouth.speed = 1f;
                hero_label.text = str_line[1];

                npc_mouth.Rebind();
                npc_mouth.speed = 0;
  
                break;
        }

        System.GC.Collect();

    }

    void OnClick()
    {
        // Clicks advance the dialogue only in the scene named battle.
        if (Application.loadedLevelName == "battle")
        {
            if (i < scripts[(gamest.Instance.now_stage - 1)].Length)
            {
                dehwa(scripts[(gamest.Instance.now_stage - 1)][i]);
                i++;
            }
            else if (i == scripts[(gamest.Instance.now_stage - 1)].Length)
            {

                destory.SetActive(false);
                gameObject.transform.parent.parent.gameObject.SetActive(false);

            }
        }

        
    }

    /// <summary>
    /// Skips a line: the next click shows the line after the one it would have shown.
    /// </summary>
    public void countplus()
    {
        i++;
    }


}

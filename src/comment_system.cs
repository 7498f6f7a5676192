/*
 * Drives a click-through tutorial dialogue between two on-screen speakers, then hands off to arrow
 * hints. Start picks one dialogue from scripts using the saved max stage and the "tutorial"
 * PlayerPrefs value, and shows its first line. Each click (OnClick) shows the next line through
 * dehwa. When the dialogue runs out, both speakers are hidden and one arrow turns on. The counter
 * i is shared state: OnClick moves it line by line, countplus moves it past the dialogue's end,
 * and event_option reads it to pick later arrows. commentend saves the current stage so that stage
 * plays scripts[7] next time.
 */
using UnityEngine;
using System.Collections;

public class comment_system : MonoBehaviour {
    /// <summary>
    /// Hint objects switched on by index as the tutorial advances. Indices up to 20 are used here,
    /// so the array must hold at least 21 entries.
    /// </summary>
    public GameObject[] arrow_list;

    /// <summary>
    /// Hidden by commentstart when the tutorial opens in the castle scene, and shown again here
    /// when the scripts[6] dialogue ends.
    /// </summary>
    public GameObject npcs;
    /// <summary>
    /// The two speakers. dehwa scales the current speaker to full size and the listener to 0.7, and
    /// OnClick hides both once a dialogue is exhausted.
    /// </summary>
    public GameObject hero;
    public GameObject npc;

    /// <summary>
    /// Each label keeps the last line its speaker said, because dehwa writes only the current
    /// speaker's label.
    /// </summary>
    public UILabel npc_label;
    public UILabel hero_label;

    /// <summary>
    /// The talking animation plays at speed 1 only for the current speaker. The listener's animator
    /// is rebound and frozen at speed 0.
    /// </summary>
    public Animator npc_mouth;
    public Animator hero_mouth;

    public static bool eventkey = false;

    /// <summary>
    /// Dialogues as lines of the form speaker=text, where speaker is npc or hero. Index 0 to 5
    /// plays for max stage 0 to 5, index 6 when the tutorial value is "final", index 7 when it
    /// equals the current max stage, and index 8 at max stage 120. OnClick and event_option compare
    /// i against these lengths, so adding or removing a line shifts every later arrow step.
    /// </summary>
    private string[][] scripts = new string[][]{    
        new string[]{"npc=비서: 군주님 가까운 영토부터 좀비를 몰아내야 합니다. \n지금부터 군주님을 좀비 출몰지역으로 안내하겠습니다."
            ,"npc=비서:  화면 우측의 '토벌'버튼을 눌러 좀비 토벌을 시작하세요."
            , "hero=에릭: 설명이 귀찮지만, 굳이 들어야 하는 상황이니 어쩔수 없군.."
            , "npc=비서: 화살표를 따라 터치 하시면 스테이지에 진입할수있을겁니다.\n토벌 버튼을 누르세요."},
        new string[]{"npc=비서: 첫 승리를 축하드립니다."
            ,"hero=에릭: ㄳ ㄳ"
            ,"npc=비서: 앞으로의 전투지역은 점점 더 강력한 좀비들이 출몰합니다!"
            ,"hero=에릭: 덜덜.. 그럼 어떻게해?"
            ,"npc=비서: 뭘 어떻게 해... 싸워야지..\n군주님의 능력을 키우는 법을 설명하겠습니다."
            ,"hero=에릭: ..."
            ,"npc=비서: 화살표를 따라서 터치하시면 다 할수있습니다. '영웅'메뉴를 누르세요."},
        new string[] {"npc=비서: 혼자서 싸우니 힘들지 않습니까?"
            ,"hero=에릭: ㅋ.. 글쎙.. 쉬운뎀"
            ,"npc=비서: …"
            ,"hero=에릭: ..?"
            ,"npc=비서: … 군주님은 용병이 필요합니다."
            ,"hero=에릭: 아냐.. 필요없엉.."
            ,"npc=비서: 화면 하단의 '용병'메뉴를 열겠습니다. 자세한 용병의 정보는 물음표를 지그시 누르고 계시면 막시무스 7세가 설명해줄겁니다."
            ,"hero=에릭: ㅋ맘대로해랑"
            ,"npc=비서: 화살표를 따라 피도 눈물도 없는 훈련교관 막시무스 7세에게 '용병을'의 고용하고 강화해보세요."
            ,"npc=비서: 그리고 화살표를 따라 용병을 소환버튼에 올려주세요. 그냥 누르시면 됩니다. "},
        new string[] {"npc=비서: 어때요? 함께 싸우니 더 좋지 않나요?"
            ,"hero=에릭: 그렇다고 치자.."
            ,"npc=비서: 이번엔 좀비들을 좀더 효율적으로 제압할 수 있는 마법을 배워보겠습니다."
            ,"hero=에릭: 오홍, 그건 좀 끌리는편이라능"
            ,"npc=비서: 화살표를 따라 왕국 대마법사 건달프에게 '마법'을 배워보세요. 마법은 마법주문서가 있어야 사용할수 있습니다. 100장은 서비스로 이미 드릴습니다."},
        new string[] {"hero=에릭: 억지로 이기긴 했는데.. 나 왠지 너무 약한거 같아."
            ,"npc=비서: 흐흥.. 그렇다면 군주님의 해머를 제가 강화해보겠습니다. "
            ,"npc=비서: 화살표를 따라 대장장이의 대부 스거퍼에게 '장비'를 강화해보세요.!"},
        new string[] {"npc=비서: 휴~ 드디어 튜토리얼이 끝나가는군요…"
            ,"hero=에릭: 잉? 끝난줄알았는데 ㅇ.ㅠ"
            ,"npc=비서: 광산은 이 게임의 핵심적인 요소입니다. 그곳은 거대좀비가 점령하고 있으며 거대 좀비와 일기토를 겨루어 제한시간 안에 쓰러트려 광산을 탈환하세요."
            ,"npc=비서: 좀비와 싸워 광산을 탈환하시면 광산에 광부를 고용 할 수 있습니다."
            ,"npc=비서: 광부들은 1분당 1의 광석을 채광합니다.  하나의 광산에서는 최대 5명의 광부를 일하게 할 수 있습니다."
            ,"npc=비서: 화살표를 따라 광산에 진입해 거대좀비와 힘을 겨루세요."},
        new string[] {"npc=비서: 배우고 싶어하는 마음이 없는것 같으니 교육을 이만 마치겠습니다."
            ,"hero=에릭: ㅇ.ㅠ"
            ,"npc=비서: 건투를 빕니다."},
        new string[] {"npc=비서: 에휴...이렇게 한심할수가... "
            ,"hero=에릭: ㅠㅠㅠㅠㅠ.."
            ,"npc=비서: 다시 도전합니다."},
        new string[] {"npc=비서: 대단하십니다. 120스테이지를 클리어 하실줄을 몰랐는데...다음 업데이트를 기다려주세요~"
            ,"hero=에릭: 뭐야 너무 쉽잖아!!!"},
};

    /// <summary>
    /// Index of the next line in the current dialogue. Past the dialogue's end it becomes the step
    /// counter that event_option reads.
    /// </summary>
    int i;

    void Start() {
        i = 0;

        // The tutorial branch runs for max stage 0 to 5 until "end" is saved. scripts[max_stage]
        // below relies on the stage being under 6.
        if (gamest.Instance.max_stage < 6 && PlayerPrefs.GetString("tutorial") != "end") {
            // In the castle scene the npcs object is hidden while the dialogue runs.
            if (Application.loadedLevelName == "castle") {
                commentstart();
            }

            // A saved value equal to the stage means commentend ran at this stage. For example,
            // max stage 2 with saved "2" plays scripts[7] instead of scripts[2].
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString()) {
                dehwa(scripts[7][0]);
            } else if (PlayerPrefs.GetString("tutorial") == "final") {
                dehwa(scripts[6][0]);
            } else {
                dehwa(scripts[gamest.Instance.max_stage][0]);
            }
        } else if (gamest.Instance.max_stage == 120 && PlayerPrefs.GetString("tutorial") != "last") {
            dehwa(scripts[8][0]);
        } else if(PlayerPrefs.GetString("tutorial") == "end" || PlayerPrefs.GetString("tutorial") == "last")
        {
            // Once the tutorial is over, the object two levels up the hierarchy is deactivated, so
            // this component must keep that nesting.
            base.gameObject.transform.parent.parent.gameObject.SetActive(false);
        }

        i++;
    }

    void Update() {

    }

    /// <summary>
    /// Shows one dialogue line. The text before the first '=' picks the speaker, and only the text
    /// between the first and second '=' is displayed. A tag other than npc or hero changes nothing
    /// on screen.
    /// </summary>
    public void dehwa(string _talk)
    {
        string[] a = _talk.Split('=');
        switch (a[0])
        {
            case "npc":

                // The hero's x scale stays negative in both cases, so it keeps its mirrored facing
                // whether it shrinks to 0.7 or grows to 1.
                hero.transform.localScale = new Vector3(-0.7f, 0.7f, 0);
                npc.transform.localScale = new Vector3(1, 1, 0);
                npc_mouth.speed = 1;
                npc_label.text = a[1];
                // Rebind resets the listener's mouth animator to its default pose before it is
                // frozen, so it does not stop mid-animation.
                hero_mouth.Rebind();
                hero_mouth.speed = 0;
                break;

            case "hero":

                npc.transform.localScale = new Vector3(0.7f, 0.7f, 0);
                hero.transform.localScale = new Vector3(-1, 1, 0);
                hero_mouth.speed = 1;
                hero_label.text = a[1];
                npc_mouth.Rebind();
                npc_mouth.speed = 0;
                break;
        }
        System.GC.Collect();
    }

    void OnClick() {
        if (gamest.Instance.max_stage == 0)
        {
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    // Every stage's scripts[7] path ends on arrow 0.
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 1)
        {
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    // The normal path ends on a stage-specific arrow: 0, 3, 6, 14, 17 and 20 for
                    // stages 0 to 5.
                    arrow_list[3].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 2)
        {
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[6].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 3)
        {
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[14].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 4)
        {
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[17].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 5 && PlayerPrefs.GetString("tutorial") != "final" && PlayerPrefs.GetString("tutorial") != "end")
        {
            // At stage 5 the saved values "final" and "end" are kept out of this branch, so
            // scripts[6] gets its own branch below.
            if (PlayerPrefs.GetString("tutorial") == gamest.Instance.max_stage.ToString())
            {
                if (i < scripts[7].Length)
                {
                    dehwa(scripts[7][i]);
                    i++;
                }
                else if (i == scripts[7].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[0].SetActive(true);
                }
            }
            else
            {
                if (i < scripts[gamest.Instance.max_stage].Length)
                {
                    dehwa(scripts[gamest.Instance.max_stage][i]);
                    i++;
                }
                else if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    hero.SetActive(false);
                    npc.SetActive(false);
                    arrow_list[20].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 5 && PlayerPrefs.GetString("tutorial") == "final")
        {
            if (i < scripts[6].Length)
            {
                dehwa(scripts[6][i]);
                i++;
            }
            else if (i == scripts[6].Length)
            {
                // The scripts[6] dialogue closes the tutorial. Saving "end" makes Start skip the
                // tutorial on later loads, and the npcs object comes back into view.
                PlayerPrefs.SetString("tutorial", "end");
                npcs.SetActive(true);
                base.gameObject.transform.parent.parent.gameObject.SetActive(false);
            }
        }
        else if (gamest.Instance.max_stage == 120 && PlayerPrefs.GetString("tutorial") != "last")
        {
            if (i < scripts[8].Length)
            {
                dehwa(scripts[8][i]);
                i++;
            }
            else if (i == scripts[8].Length)
            {
                // Saving "last" keeps Start and OnClick from replaying scripts[8].
                PlayerPrefs.SetString("tutorial", "last");
                base.gameObject.transform.parent.parent.gameObject.SetActive(false);
            }
        }
    }

    void commentstart() {
        npcs.SetActive(false);
    }

    /// <summary>
    /// Saves the current max stage as the tutorial value. While the stage stays the same, Start,
    /// OnClick and event_option then take their scripts[7] paths.
    /// </summary>
    public void commentend() {
        PlayerPrefs.SetString("tutorial", gamest.Instance.max_stage.ToString());
    }

    /// <summary>
    /// Moves i on without showing a line. Past a dialogue's end OnClick no longer moves i, so
    /// event_option's steps depend on these calls.
    /// </summary>
    public void countplus() {
        i++;
    }

    /// <summary>
    /// Turns on the arrows for the current step of the stage's chain, chosen by how far i is past
    /// the dialogue length L. It never moves i itself, so i must be advanced between steps, for
    /// example by countplus.
    /// </summary>
    public void event_option()
    {
        if (gamest.Instance.max_stage == 0)
        {
            if (PlayerPrefs.GetString("tutorial") != gamest.Instance.max_stage.ToString())
            {
                // Stage 0 has L = 4, so arrow 1 turns on at i = 5 and arrow 2 at i = 6.
                if (i == scripts[gamest.Instance.max_stage].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
            else
            {
                // The scripts[7] path of every stage uses the same two steps: arrows 1 and 2 at i
                // = 4 and 5, since scripts[7] has three lines.
                if (i == scripts[7].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[7].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 1)
        {
            if (PlayerPrefs.GetString("tutorial") != gamest.Instance.max_stage.ToString())
            {
                // Stage 1 (L = 7) starts at i = 7, the same count at which OnClick showed arrow 3,
                // and has no step at L+1.
                if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    arrow_list[4].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 2)
                {
                    arrow_list[5].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 3)
                {
                    arrow_list[0].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 4)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 5)
                {
                    arrow_list[2].SetActive(true);
                }
            }
            else
            {
                if (i == scripts[7].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[7].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 2)
        {
            if (PlayerPrefs.GetString("tutorial") != gamest.Instance.max_stage.ToString())
            {
                // Stage 2 (L = 10) runs nine steps, from i = 10 through 19 with no step at 11.
                if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    arrow_list[7].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 2)
                {
                    arrow_list[8].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 3)
                {
                    arrow_list[9].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 4)
                {
                    // Arrow 13 turns on together with arrow 10 and stays on until the L+7 step
                    // turns it off.
                    arrow_list[13].SetActive(true);
                    arrow_list[10].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 5)
                {
                    arrow_list[11].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 6)
                {
                    arrow_list[12].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 7)
                {
                    arrow_list[13].SetActive(false);
                    // Like the chains for stages 1, 3 and 4, this one ends with arrows 0, 1 and 2
                    // on three consecutive steps.
                    arrow_list[0].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 8)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 9)
                {
                    arrow_list[2].SetActive(true);
                }
            }
            else
            {
                if (i == scripts[7].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[7].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 3)
        {
            if (PlayerPrefs.GetString("tutorial") != gamest.Instance.max_stage.ToString())
            {
                // Stage 3 (L = 5) starts one past its length, at i = 6.
                if (i == scripts[gamest.Instance.max_stage].Length + 1)
                {
                    arrow_list[15].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 2)
                {
                    arrow_list[16].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 3)
                {
                    arrow_list[0].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 4)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 5)
                {
                    arrow_list[2].SetActive(true);
                }
            }
            else
            {
                if (i == scripts[7].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[7].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
        }
        else if (gamest.Instance.max_stage == 4)
        {
            if (PlayerPrefs.GetString("tutorial") != gamest.Instance.max_stage.ToString())
            {
                // Stage 4 (L = 3) turns on arrow 17 again at i = 3, the arrow OnClick showed at
                // the dialogue's end, then arrow 18 at i = 4.
                if (i == scripts[gamest.Instance.max_stage].Length)
                {
                    arrow_list[17].SetActive(true);

                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 1)
                {
                    arrow_list[18].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 2)
                {
                    // At i = 5 the arrow comes from nextgogo after a delay instead of at once.
                    StartCoroutine("nextgogo");
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 3)
                {
                    arrow_list[0].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 4)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[gamest.Instance.max_stage].Length + 5)
                {
                    arrow_list[2].SetActive(true);
                }
            }
            else
            {
                if (i == scripts[7].Length + 1)
                {
                    arrow_list[1].SetActive(true);
                }
                else if (i == scripts[7].Length + 2)
                {
                    arrow_list[2].SetActive(true);
                }
            }
        } 
        else if (gamest.Instance.max_stage == 5 && PlayerPrefs.GetString("tutorial") != "final")
        {

        }
        
    }
    IEnumerator nextgogo()
    {
        // WaitForSeconds runs on scaled time, so a time scale of 0 holds the arrow back.
        yield return new WaitForSeconds(3);
        arrow_list[19].SetActive(true);
    }
}

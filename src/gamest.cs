/*
 * Holds the game's shared state in one lazily created instance and moves it to and from
 * PlayerPrefs. save writes currencies, stage progress and the hero, unit, spell and mine arrays
 * under index-suffixed keys, and load reads the same keys back into arrays that must already have
 * their lengths and, for unit_list and spell_list, non-null entries. Other helpers share the
 * instance: Google Play Games sign-in, a daily reset of free counters, currency gains mirrored
 * into running-total keys, label setup from lanlist, and a camera-shake coroutine. strb is rebuilt
 * by several methods and by gold.cs, so its contents last only until the next rebuild.
 */
using UnityEngine;
using System;
using System.Text; 
using System.Collections;
using System.Collections.Generic;

[Serializable]
// Game Manager
public class gamest  {

	public List<text_group> lanlist = new List<text_group>();   
    [SerializeField]
    static gamest s_Instance = null;

    /// <summary>
    /// Created on first read through the parameterless constructor, so the strength tables are
    /// filled then; every caller afterwards gets the same object.
    /// </summary>
    public static gamest Instance {

        get {
            if (s_Instance == null) {
                s_Instance = new gamest();
            }
            return s_Instance;
        }

    }


    /// <summary>
    /// Activates the Play Games platform as Social.Active; LogoutGPGS casts Social.Active to that
    /// type, so this must run before it.
    /// </summary>
    public void InitializeGPGS()
    {
        bLogin = false;
        GooglePlayGames.PlayGamesPlatform.Activate();
    }
    public void LoginGPGS()
    {
        // Authentication is requested only when signed out; bLogin changes later, when the
        // platform calls LoginCallBackGPGS with the result.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(LoginCallBackGPGS);
        }
    }

    public bool bLogin
    {
        get;
        set;
    }

    public void LoginCallBackGPGS(bool result)
    {
        bLogin = result;
    }

    public void LogoutGPGS()
    {
        if (Social.localUser.authenticated)
        {
            // The cast throws InvalidCastException if Social.Active is not the Play Games
            // platform.
            var platform = (GooglePlayGames.PlayGamesPlatform) Social.Active;
            platform.SignOut();
            bLogin = false;
        }
    }

    public Texture2D GetImageGPGS()
    {
        // Both getters return null while signed out, so callers must check before using the image
        // or name.
        if (Social.localUser.authenticated)
        {
            return Social.localUser.image;
        }

        return null;
    }

    public string GetNameGPGS()
    {
        if (Social.localUser.authenticated)
        {
            return Social.localUser.userName;
        }

        return null;
    }

    public void viewleader()
    {
        Social.ShowLeaderboardUI();
    }

    public void save()
    {
        // savetime is stored as unpadded year,month,day,hour,minute,second joined by commas.
        strb = new System.Text.StringBuilder();  
        strb.Append(DateTime.Now.Year);
        strb.Append(",");
        strb.Append(DateTime.Now.Month);
        strb.Append(",");
        strb.Append(DateTime.Now.Day);
        strb.Append(",");
        strb.Append(DateTime.Now.Hour);
        strb.Append(",");
        strb.Append(DateTime.Now.Minute);
        strb.Append(",");
        strb.Append(DateTime.Now.Second);
        
        PlayerPrefs.SetString("savetime", strb.ToString()); 
        PlayerPrefs.SetInt("star_point", star_point);
        PlayerPrefs.SetInt("manapotion", manapotion);
        PlayerPrefs.SetInt("gold", gold);
        PlayerPrefs.SetInt("crystal", crystal);
        PlayerPrefs.SetInt("now_stage", now_stage);
        PlayerPrefs.SetInt("max_stage", max_stage);
        PlayerPrefs.SetInt("protect_arms", protect_arms);
     
        // Each element gets its own key with the index appended, e.g. hero_equip3; load reads
        // exactly these keys, so renaming one side loses saved data.
        for (int i = 0; i < hero_equip.Length; i++ ) {
            PlayerPrefs.SetInt("hero_equip"+i,hero_equip[i]);
        }
        for (int j = 0; j < hero_status.Length; j++ ) {
            PlayerPrefs.SetInt("hero_status"+j,hero_status[j]);
        } 
        
        // Three keys per unit slot, e.g. unit_upgrade2_unit_grade, unit_upgrade2_skill_level and
        // unit_upgrade2_reduce_time.
        for (int i = 0; i < unit_list.Length; i++ ) {
            PlayerPrefs.SetInt("unit_upgrade"+ i +"_unit_grade", unit_list[i].unit_grade);
            PlayerPrefs.SetInt("unit_upgrade"+ i +"_skill_level", unit_list[i].skill_level);
            PlayerPrefs.SetInt("unit_upgrade"+ i +"_reduce_time", unit_list[i].reduce_time);
        }
        for (int i = 0; i < unit_but_list.Length; i++ ) {
            // Bool arrays are stored as 0 or 1, the only values load's switches act on.
            if(!unit_but_list[i]) {
                PlayerPrefs.SetInt("unit"+i+"buy",0);
            }else if(unit_but_list[i]) {
                PlayerPrefs.SetInt("unit"+i+"buy",1);
            }
        }
        for (int i = 0; i < spell_list.Length; i++ ) {
            PlayerPrefs.SetInt("spell"+i+"_option1",spell_list[i].option1);
            PlayerPrefs.SetInt("spell"+i+"_option2",spell_list[i].option2);
            PlayerPrefs.SetInt("spell"+i+"_option3",spell_list[i].option3);
        }
        for (int i = 0; i < spell_but_list.Length; i++ ) {
            if(!spell_but_list[i]) {
                PlayerPrefs.SetInt("spell"+i+"buy",0);
            }else if(spell_but_list[i]) {
                PlayerPrefs.SetInt("spell"+i+"buy",1);
            }
        } 

        PlayerPrefs.SetInt("mine_max_upgrade",mine_max_upgrade);

        for (int i = 0; i < mine_floor_woker.Length; i++ ) {
            PlayerPrefs.SetInt("mine_floor_woker"+i+"ea",mine_floor_woker[i]);
        }

        for (int i = 0; i < mine_floor.Length; i++ ) {
            if(!mine_floor[i]) {
                PlayerPrefs.SetInt("mine_floor"+i+"get",0);
            }else if(mine_floor[i]) {
                PlayerPrefs.SetInt("mine_floor"+i+"get",1);
            }
        }  

        for (int i = 0; i < unit_summon_number.Length; i++ ) {
            PlayerPrefs.SetInt("unit_summon_number"+i, unit_summon_number[i]);
        } 
        // These keys are only created when missing, so an existing purchase flag is never
        // overwritten here.
        if(!PlayerPrefs.HasKey("buy_2x_crystal")) {
            PlayerPrefs.SetInt("buy_2x_crystal",0);
        }
        if(!PlayerPrefs.HasKey("buy_2x_gold")) {
            PlayerPrefs.SetInt("buy_2x_gold",0);
        }
    }


	public void load() { 
        // Missing scalar keys fall back to the same starting values as the field initializers: 100
        // potions, 5000 gold, 500 crystal.
        star_point = PlayerPrefs.GetInt("star_point",0);
        manapotion = PlayerPrefs.GetInt("manapotion",100);
        gold = PlayerPrefs.GetInt("gold",5000);
        crystal = PlayerPrefs.GetInt("crystal",500);
        now_stage = PlayerPrefs.GetInt("now_stage",0);
        max_stage = PlayerPrefs.GetInt("max_stage",0);
        protect_arms = PlayerPrefs.GetInt("protect_arms",0);
    
		for (int i = 0; i < hero_equip.Length; i++ ) {
			hero_equip[i] = PlayerPrefs.GetInt("hero_equip"+i,0); 
        } 
        for (int i = 0; i < hero_status.Length; i++ ) { 
            hero_status[i] = PlayerPrefs.GetInt("hero_status"+i,0); 
        }
        // Array keys are read without a default, so a missing key yields 0; each entry must
        // already be constructed or the field assignment throws.
        for (int i = 0; i < unit_list.Length; i++ ) {
            unit_list[i].unit_grade = PlayerPrefs.GetInt("unit_upgrade"+i+"_unit_grade");
            unit_list[i].skill_level = PlayerPrefs.GetInt("unit_upgrade"+i+"_skill_level");
            unit_list[i].reduce_time = PlayerPrefs.GetInt("unit_upgrade"+i+"_reduce_time");
        }
        for (int i = 0; i < unit_but_list.Length; i++ ) {
            // A stored value other than 0 or 1 leaves the existing entry unchanged.
            switch (PlayerPrefs.GetInt("unit"+i+"buy")){
                case 1:
                unit_but_list[i] = true;
                break;
                
                case 0:
                unit_but_list[i] = false;
                break;
            }               
        }
        for (int i = 0; i < spell_list.Length; i++ ) {
            spell_list[i].option1 = PlayerPrefs.GetInt("spell"+i+"_option1");
            spell_list[i].option2 = PlayerPrefs.GetInt("spell"+i+"_option2");
            spell_list[i].option3 = PlayerPrefs.GetInt("spell"+i+"_option3");
        }
        for (int i = 0; i < spell_but_list.Length; i++ ) {
            switch (PlayerPrefs.GetInt("spell"+i+"buy")){
                case 1:
                spell_but_list[i] = true;
                break;
                
                case 0:
                spell_but_list[i] = false;
                break;
            }               
        }

        mine_max_upgrade = PlayerPrefs.GetInt("mine_max_upgrade");

        for (int i = 0; i < mine_floor_woker.Length; i++ ) {
            mine_floor_woker[i] = PlayerPrefs.GetInt("mine_floor_woker"+i+"ea");
        } 
   
        for (int i = 0; i < mine_floor.Length; i++ ) {
            switch (PlayerPrefs.GetInt("mine_floor"+i+"get")){
                case 1:
                mine_floor[i] = true;
                break;
                
                case 0:
                mine_floor[i] = false;
                break;
            }               
        }  
        for (int i = 0; i < unit_summon_number.Length; i++ ) {
            unit_summon_number[i]= PlayerPrefs.GetInt("unit_summon_number"+i);
        }             
    }

    /// <summary>
    /// gold.cs clamps this to the range 0 to 999999999 on every refresh.
    /// </summary>
    public int gold = 5000;
    public int[] cash;
    public int[] mileage = {10, 30, 60, 130};
    public int[] cashbyitem = {5, 10, 10, 5, 5};

    public int star_point;
    public int manapotion = 100;
    public int crystal = 500;
    
    public int buy_2x_crystal;
    public int buy_2x_gold;
    
    public int[] admob = {1, 2};
 
    public float[] unit_strong = new float[201];
    public float[] enamy_strong = new float[121];

    /// <summary>
    /// Entries start null; save and load index all nine slots, so they must be filled before either
    /// runs.
    /// </summary>
    public unit[] unit_list = new unit[9];
    public bool[] unit_but_list = new bool[9];
    public int[] hero_equip = new int[8];
    public int[] hero_status = new int[4];

    public float ai_time = 0.1f;
    public float move_lock = 0.01f;  
    public int now_stage;
    public int max_stage;
    public int stage_page;
 
    public bool[] mine_floor = new bool[10];
    public int[] mine_floor_woker = new int[10];

    public int now_mine;
    public int mine_max_upgrade;

    public spell_option_level[] spell_list = new spell_option_level[8];
    public bool[] spell_but_list = new bool[8];
     
    /// <summary>
    /// Starts at 99 each, but load replaces any slot whose key is missing with 0.
    /// </summary>
    public int[] unit_summon_number = {99, 99, 99, 99, 99};

    public float[] unit_cooltime = {5, 7, 9, 11, 13, 15, 17, 19, 21};
    public StringBuilder strb;
    public int protect_arms;

    /// <summary>
    /// Both tables grow by 0.1 per index starting at 1: unit_strong[0] is 1.0, [10] is 2.0 and
    /// [200] is 21.0; enamy_strong[120] is 13.0, with float rounding.
    /// </summary>
    public gamest() {
        for (int i = 0; i < unit_strong.Length; i++) {
            unit_strong[i] = 1 + i * 0.1f;
        }
        for (int i = 0; i < enamy_strong.Length; i++) {
            enamy_strong[i] = 1 + i * 0.1f;
        }
    }
 
    /// <summary>
    /// Thirteen vertical nudges 0.1 seconds apart, about 1.3 seconds in all; the seven raises and
    /// six drops each total 0.30, so the camera ends at its starting height apart from float
    /// rounding. gamest is not a MonoBehaviour, so a component must run this with StartCoroutine,
    /// and a missing object named Main Camera makes the first move throw.
    /// </summary>
    public IEnumerator camera_wave() {
        GameObject tempcamera;
        tempcamera = GameObject.Find("Main Camera");
        tempcamera.transform.position += new Vector3(0,0.05f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.01f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.05f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.09f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.04f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.08f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.07f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.06f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.05f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.04f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.03f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position -= new Vector3(0,0.02f,0);
        
        yield return new WaitForSeconds(0.1f);
        
        tempcamera.transform.position += new Vector3(0,0.01f,0);
       
        yield return new WaitForSeconds(0.1f);
    }
 
    public void time_judgment() {//시간마다 무료 무한강화와 보호 강화 가 짐   
        // The first run ever stores today's date and sets the three free counters to 3, 3 and 19.
        if (!PlayerPrefs.HasKey("before_time")) {
            Instance.strb = new System.Text.StringBuilder(); 
            Instance.strb.Append(DateTime.Now.Year);
            Instance.strb.Append(",");
            Instance.strb.Append(DateTime.Now.Month);
            Instance.strb.Append(",");
            Instance.strb.Append(DateTime.Now.Day); 
            PlayerPrefs.SetString("before_time",Instance.strb.ToString());
            PlayerPrefs.SetInt("free_upgrade",3); 
            PlayerPrefs.SetInt("free_protected_get",3);
            PlayerPrefs.SetInt("free_magic_get",19);
        }

        string before_time;
    
        before_time = PlayerPrefs.GetString("before_time"); 
        // The stored value has no time part, so dt_start is midnight of that day; e.g. stored day
        // D and now at 00:00 of D+1 gives exactly 1 day, which resets the counters and moves
        // before_time to today, while further calls the same day do nothing.
        string[] s_before_time = before_time.Split(',');
        
        // int.Parse throws if the stored value is not three comma-separated integers.
        var dt_start = new System.DateTime(int.Parse(s_before_time[0]), int.Parse(s_before_time[1]), int.Parse(s_before_time[2]));
        var dt_end = System.DateTime.Now;
        var diff = dt_end - dt_start;
        if (diff.Days >= 1) {
            Instance.strb = new System.Text.StringBuilder(); 
            Instance.strb.Append(DateTime.Now.Year);
            Instance.strb.Append(",");
            Instance.strb.Append(DateTime.Now.Month);
            Instance.strb.Append(",");
            Instance.strb.Append(DateTime.Now.Day);  
            PlayerPrefs.SetString("before_time",Instance.strb.ToString());
            PlayerPrefs.SetInt("free_upgrade",3);  
            PlayerPrefs.SetInt("free_protected_get",3);
            PlayerPrefs.SetInt("free_magic_get",19);
        }
    }  

    /// <summary>
    /// save_gold is seeded with the current gold on first use, then each call adds the same amount
    /// to it and to gold; e.g. gold 5000 with no key, gold_plus(200) leaves both at 5200.
    /// </summary>
    public void gold_plus(int _gold) {//토큰 얻는 코드
        if(!PlayerPrefs.HasKey("save_gold")) {
            PlayerPrefs.SetInt("save_gold",gold);
        }
        int temp_save_gold = PlayerPrefs.GetInt("save_gold",0);
        temp_save_gold += _gold;
        PlayerPrefs.SetInt("save_gold",temp_save_gold);
        gold += _gold;
    }
    public void crystal_plus(int _crystal) {//크리스탈 얻는 코드
        // Same running-total scheme as gold_plus, using the save_crystal key.
        if(!PlayerPrefs.HasKey("save_crystal")) {
            PlayerPrefs.SetInt("save_crystal",crystal);
        }
        int temp_save_crystal = PlayerPrefs.GetInt("save_crystal",0);
        temp_save_crystal += _crystal;
        PlayerPrefs.SetInt("save_crystal",temp_save_crystal);
        crystal += _crystal;
    }

    public void autotextsetup(UILabel templabel,int _id) {
        templabel.text = string.Empty;
        // Each property repeats the lookup; an id missing from lanlist makes Find return null and
        // the property access throw.
        templabel.text = lanlist.Find(bk => bk.text_number == _id).text_word;
        templabel.fontSize = lanlist.Find(bk => bk.text_number == _id).text_size;
        // The three literal labels map to Left, Right and Center alignment; anything else keeps
        // the label's current alignment.
        switch(lanlist.Find(bk => bk.text_number == _id).text_sort) {
            case "좌 정렬":
            templabel.alignment = NGUIText.Alignment.Left;
            break;
            case "우 정렬":
            templabel.alignment = NGUIText.Alignment.Right;
            break;
            case "중앙 정렬":
            templabel.alignment = NGUIText.Alignment.Center;
            break;
        }
    }
    /// <summary>
    /// These three lookups throw on an unknown id in the same way as autotextsetup.
    /// </summary>
    public string lan_list_text_word(int _id) {
        return lanlist.Find(bk => bk.text_number == _id).text_word;
    }
    public string lan_list_text_sort(int _id) {
        return lanlist.Find(bk => bk.text_number == _id).text_sort;
    }
    public int lan_list_text_size(int _id) {
        return lanlist.Find(bk => bk.text_number == _id).text_size;
    }

    public bool internet() {//인터넷 연결 판단

        // Compares the enum's name: carrier data or local network gives true, and every other
        // state gives false.
        switch(Application.internetReachability.ToString()) {
            case "ReachableViaCarrierDataNetwork":
            return true;
            case "ReachableViaLocalAreaNetwork": 
            return true;
            case "NotReachable":
            return false;
            default:
            return false;
        }
    }

    public bool language_Discrimination() {
        // Returns false only for exactly ENGLISH or KOREAN; any other stored value, or none, gives
        // true.
        if (PlayerPrefs.GetString("language_type") == "ENGLISH" || PlayerPrefs.GetString("language_type") == "KOREAN") {
            return false;
        }else{
            return true;
        }
    }
    
    public void debug(object to) {
    }
}

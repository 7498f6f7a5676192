/*
 * Bridges Unity to the Android activity. Awake fetches UnityPlayer.currentActivity, and Buy and
 * Exit call Java methods on it by name. The handlers that take one string store the values sent
 * back (purchase IDs, purchase result, character unlocks, log and fps text) into public fields.
 * OnGUI draws those fields and a test purchase button on every GUI pass.
 */
using UnityEngine;

public class AndroidManager : MonoBehaviour
{
    static AndroidManager _instance;
    /// <summary>
    /// Lazy singleton: reuses an AndroidManager already in the scene, or creates a GameObject named
    /// AndroidManager to hold a new one. Unity's == also counts a destroyed object as null, so
    /// after the instance is destroyed the next access looks it up or creates it again.
    /// </summary>
    public static AndroidManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(AndroidManager)) as AndroidManager;

                if (_instance == null)
                {
                    _instance = new GameObject("AndroidManager").AddComponent<AndroidManager>();
                }
            }

            return _instance;
        }
    }
	
        

    /// <summary>
    /// Set true by CharacterPurchaseState for matching IDs; this class never sets them back to
    /// false.
    /// </summary>
    public bool character2State = false;
    public bool character3State = false;
    public bool character4State = false;
    public bool character5State = false;

    /// <summary>
    /// Debug text drawn by OnGUI; Buy appends to it, while LabelLog replaces it.
    /// </summary>
    public string androidLog = "No Log";
	public string fps = "No fps";

    public bool purchaseOk = false;
    public string purchaseOkItemID = string.Empty;
    public bool purchaseCancle = false;
    public string purchaseCancleItemID = string.Empty;

    public AndroidJavaObject activity;

    void Awake() {
        AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Every later Java call (hello, BuyItem, quitApplication) goes through this activity, so
        // those calls need Awake to have run first.
        activity = unityClass.GetStatic<AndroidJavaObject>("currentActivity");        
    }



    void OnGUI()
    {
        // Debug button at x 500 that calls the Java hello method and then buys a fixed item ID.
        if (GUI.Button(new Rect(500f, 0f, 100f, 100f), "gogogogogo")){
            activity.Call("hello");
            Buy ("kknd_hid_main_002");
        }
        GUI.Label(new Rect(10, 10, 200, 20), "fps : " + fps);
        GUI.Label(new Rect(10, 30, 600, 20), string.Empty + androidLog);
        GUI.Label(new Rect(10, 50, 600, 20), "character2State : " + character2State);
        GUI.Label(new Rect(10, 70, 600, 20), "character3State : " + character3State);
        GUI.Label(new Rect(10, 90, 600, 20), "character4State : " + character4State);
        GUI.Label(new Rect(10, 110, 600, 20), "character5State : " + character5State);
        GUI.Label(new Rect(10, 130, 600, 20), "purchaseOk : " + purchaseOk);
        GUI.Label(new Rect(10, 150, 600, 20), "purchaseCancle : " + purchaseCancle);
    }

    public void Buy(string ItemID) {
        // Concatenating with string.Empty turns a null ItemID into an empty string before it is
        // passed to Java.
        activity.Call("BuyItem", string.Empty + ItemID);
        // Appends with no separator: from No Log, buying kknd_hid_main_002 gives No
        // Logkknd_hid_main_002.
        androidLog += ItemID;
    }

    public void Exit() {
		activity.Call("quitApplication");
    }
    
    /// <summary>
    /// Takes a single string, as do the handlers below, which is the shape Unity's by-name
    /// messaging delivers. It stores the text shown after fps :.
    /// </summary>
    public void message_call(string temp)
    {
        fps = temp;
    }

    void PurchaseOk(string ItemID) {
        purchaseOkItemID = ItemID;
    }

    void PurchaseCancle(string ItemID)
    {
        purchaseCancleItemID = ItemID;
    }


    void PurchaseResult(string result)
    {
        // Exact, case-sensitive match: ok sets purchaseOk, cancle sets purchaseCancle, and any
        // other string changes neither flag.
        if ("ok" == result)
        {
            purchaseOk = true;
        }
        else if("cancle" == result){
            purchaseCancle = true;
        }
    }


    /// <summary>
    /// The checks are independent, so each call sets at most one flag; an unknown ID is ignored.
    /// </summary>
    void CharacterPurchaseState(string itemID) {
        if ("character2" == itemID) {
            character2State = true;
        }
        if ("character3" == itemID)
        {
            character3State = true;
        }
        if ("character4" == itemID)
        {
            character4State = true;
        }
        if ("character5" == itemID)
        {
            character5State = true;
        }
    }

    /// <summary>
    /// The message argument is not used.
    /// </summary>
    void ApplicationQuit(string message) {
        Application.Quit();
    }

    void LabelLog(string message) {
        androidLog = "Log : " + message;
    }
}

/*
 * Shop panel handlers. On enable, the panel shows the protection count and the free-protection
 * counter out of 3, asks Tapjoy for the currency balance, and queries the billing inventory for
 * the four ids in skus; Update keeps both labels current. Paid items compare star_point with a
 * cashbyitem entry (0 protection, 1 double gold, 2 double crystal, 3 gold, 4 crystal), spend
 * through Tapjoy, and show a localized toast when the balance is short. setup hides the whole
 * panel for one second and then shows it again.
 */
using UnityEngine;
using System.Collections;

public class shop_option : MonoBehaviour
{
    public GameObject all;
    public UILabel protect;
    public UILabel protect_ment;
    public Animator protect_ani;
    string[] skus = new string[] {"hell_item_001", "hell_item_002", "hell_item_003", "hell_item_004", };
    void Start()
    {
        // Ads are initialized at Start, before adfree_protected can ask to show one.
        CUnityAdsManager.InitUnityAds();
    }

    void OnEnable()
    {
        protect.text = gamest.Instance.protect_arms.ToString();
        protect_ment.text = PlayerPrefs.GetInt("free_protected_get").ToString() + "/3";
        TapjoyUnity.Tapjoy.GetCurrencyBalance();
        GoogleIAB.queryInventory(skus);
    }

    void Update()
    {
        protect_ment.text = PlayerPrefs.GetInt("free_protected_get").ToString() + "/3";
        protect.text = gamest.Instance.protect_arms.ToString();
    }

    public void buy_2xCoin()
    {
        // A stored 1 means the item is already owned, so only the panel refresh runs and nothing
        // is spent.
        if (PlayerPrefs.GetInt("buy_2x_gold") == 1)
        {
            StartCoroutine("setup");
            return;
        }
        if (gamest.Instance.star_point >= gamest.Instance.cashbyitem[1])
        {
            // Affordability is judged from the local star_point, while the spend goes through
            // Tapjoy. The owned flag is saved right after the spend call.
            TapjoyUnity.Tapjoy.SpendCurrency(gamest.Instance.cashbyitem[1]);
            PlayerPrefs.SetInt("buy_2x_gold", 1);
        }
        else
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10380), 5);
        }
        StartCoroutine("setup");
    }

    public void buy_2xMineral()
    {
        if (PlayerPrefs.GetInt("buy_2x_crystal") == 1)
        {
            StartCoroutine("setup");
            return;
        }
        if (gamest.Instance.star_point >= gamest.Instance.cashbyitem[2])
        {
            TapjoyUnity.Tapjoy.SpendCurrency(gamest.Instance.cashbyitem[2]);
            PlayerPrefs.SetInt("buy_2x_crystal", 1);
        }
        else
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10380), 5);
        }
        StartCoroutine("setup");
    }

    public void buy_Enhanced_Security()
    {
        if (gamest.Instance.star_point >= gamest.Instance.cashbyitem[0])
        {
            // Rebind resets the animator so the protected animation starts over on each repeated
            // purchase.
            protect_ani.Rebind();
            protect_ani.Play("protected");
            TapjoyUnity.Tapjoy.SpendCurrency(gamest.Instance.cashbyitem[0]);
            TapjoyUnity.Tapjoy.GetCurrencyBalance();
            // Each purchase adds 4. The label is rewritten below in both the success and the
            // failure branch.
            gamest.Instance.protect_arms += 4;
        }
        else
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10380), 5);
        }

        protect.text = gamest.Instance.protect_arms.ToString();
    }

    public void buy_magic()
    { 
    }

    IEnumerator setup()
    {
        all.SetActive(false);
        yield return new WaitForSeconds(1f);
        all.SetActive(true);
    }

    public void adfree_fectory()
    {
        TapjoyUnity.Tapjoy.ShowOffers();
    }

    public void adfree_protected()
    {
        // Without a connection, the method shows the toast and returns before any ad logic runs.
        if (!gamest.Instance.internet())
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10341), 5);
            return;
        }
        else
        {
            bool key = false;

            if (!key)
            {
                key = true;
                int value = PlayerPrefs.GetInt("free_protected_get");
                // An ad is requested only while free_protected_get is above 0. This method does
                // not change the counter.
                if (value > 0)
                {
                    CUnityAdsManager.ShowUnityAds(3);
                }
                
            }
            key = false;
        }
    }

    public void buy_gold()
    {
    }

    public void buy_crystal()
    {
    }

    public void star_buy01()
    {
        // Only starts the purchase of the matching skus entry; nothing here grants stars.
        GoogleIAB.purchaseProduct("hell_item_001");
    }

    public void star_buy02()
    {
        GoogleIAB.purchaseProduct("hell_item_002");
    }

    public void star_buy03()
    {
        GoogleIAB.purchaseProduct("hell_item_003");
    }

    public void star_buy04()
    {
        GoogleIAB.purchaseProduct("hell_item_004");
    }

    public void startogold()
    {
        if (gamest.Instance.star_point >= gamest.Instance.cashbyitem[3])
        {
            TapjoyUnity.Tapjoy.SpendCurrency(gamest.Instance.cashbyitem[3]);
            // Gold scales with max_stage as (100 + (max_stage − 1) × max_stage × 5) × 10.
            // max_stage 1 gives 1000, and max_stage 4 gives (100 + 60) × 10 = 1600.
            gamest.Instance.gold_plus(((100 + ((gamest.Instance.max_stage - 1) * (gamest.Instance.max_stage * 5)))) * 10 );
        }
        else
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10380), 5);
        }
    }

    public void startocrystal()
    {
        if (gamest.Instance.star_point >= gamest.Instance.cashbyitem[4])
        {
            TapjoyUnity.Tapjoy.SpendCurrency(gamest.Instance.cashbyitem[4]);
            // Uses the same base times 4, so max_stage 4 gives 160 × 4 = 640 crystals.
            gamest.Instance.crystal_plus(((100 + ((gamest.Instance.max_stage - 1) * (gamest.Instance.max_stage * 5))))*4 );
        }
        else
        {
            UnityAndroidExtras.instance.makeToast(gamest.Instance.lan_list_text_word(10380), 5);
        }
    }
}

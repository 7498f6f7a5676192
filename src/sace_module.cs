/*
 * Every second, for as long as this object runs, it saves the game state and requests the Tapjoy
 * currency balance.
 */
using System.Collections;
using UnityEngine;
using TapjoyUnity;
public class sace_module : MonoBehaviour {

	IEnumerator Start () {
		while (true)
		{
			yield return new WaitForSeconds(1f);
            gamest.Instance.save();
            Tapjoy.GetCurrencyBalance();
		}
	}
	
	void Update () {
	}
}

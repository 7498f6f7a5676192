/*
 * While enabled, shows the current stage's scenario text (id now_stage + 10192, so stage 4 uses
 * 10196) and refreshes it every 0.3 seconds.
 */
using System.Collections;
using UnityEngine;

public class sinario:MonoBehaviour {

	void Start () {
	
	}
	void OnEnable()
	{
        // Stopping first keeps a single refresh loop running when the object is enabled again.
        StopCoroutine("refresh");
        StartCoroutine("refresh");
	}
	void Update () {
	}

	IEnumerator refresh()
	{
		while(true)
		{
            GetComponent<UILabel>().text = gamest.Instance.lan_list_text_word(gamest.Instance.now_stage + 10192);
			yield return new WaitForSeconds(0.3f);
		}
	}
}

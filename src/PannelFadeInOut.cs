/*
 * Fades an NGUI panel in, holds it, then fades it out, slowing game time to a fifth during the
 * effect. All timing uses RealTime, so the slowdown does not stretch the fade.
 */
using UnityEngine;
using System.Collections;

public class PannelFadeInOut : MonoBehaviour {

private UIPanel mPannel;
private bool on = false;
 private float mFadeTime = 1.0f;
 private float mWaitTime = 1.0f;
void Start()
 {
	mPannel = GetComponent<UIPanel>();
	mPannel.enabled = false;
 }
public void StartFade()
 {
	if (!on)
	StartCoroutine("fadeCoroutine");
 }
public void StopFade()
 {
	 StopCoroutine("fadeCoroutine");
	 Time.timeScale = 1.0f;
	 mPannel.alpha = 0f;
	 on = false;
 
 }

 IEnumerator fadeCoroutine()
 {
 on = true;
 mPannel.enabled = true;
 float startTime = RealTime.time; //시작시간
 // timeScale returns to 1 at the end of this coroutine, or when StopFade ends it early.
 Time.timeScale = 0.2f;
 while((RealTime.time - startTime) < mFadeTime) {
 // Alpha rises linearly from 0.1 to 0.95 over mFadeTime; halfway, at 0.5 seconds, it is 0.525.
 mPannel.alpha = Mathf.Lerp(0.1f, 0.95f, (RealTime.time - startTime)/ mFadeTime);
 yield return null;
 }
 startTime = RealTime.time;
 while((RealTime.time - startTime) < mWaitTime) {
 yield return null;
 } startTime = RealTime.time;
 while((RealTime.time - startTime) < mFadeTime) {
 // The fade-out runs from 0.95 down to 0 over the same mFadeTime, after a hold of mWaitTime.
 mPannel.alpha = Mathf.Lerp(0.95f, 0f, (RealTime.time - startTime) / mFadeTime );
 yield return null; } Time.timeScale = 1.0f;
 mPannel.alpha =  0f;
 on = false; }
 void OnGUI()
 {
 if(GUI.Button(new Rect(0, 0, 100, 100), "asdsadsdsad"))
 { StartFade(); }
 if(GUI.Button(new Rect(0, 200, 100, 100), "1111111"))
 { StopFade(); } }
}

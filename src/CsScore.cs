/*
 * Floating text that rises 0.003 units per frame and counts its age in life. After ScoreDelay
 * seconds it fades alpha in 0.05 steps, one per fixed update. init resets life and restores opaque
 * white but does not restart the fade coroutine.
 */
using UnityEngine;
using System.Collections;

public class CsScore : MonoBehaviour {
public float life;
	public float ScoreDelay = 0.5f;
	 
	void Start()
	{
	  StartCoroutine("DisplayScore");
	  life = 0;
	}

	void Update()
	{
		life += Time.deltaTime;
	
		Vector3 position = transform.position;
	  	position.y += 0.003f;
	  	transform.position = position;
	}
	
	public void init(){
		life = 0;
		transform.GetComponent<GUIText>().material.color = new Vector4(1,1,1,1);
	}
	
	public void settext(string text_massage)
	{//gui를 다루는 텍스트를 관리해줌
		GetComponent<GUIText>().text = text_massage;
	}

	IEnumerator DisplayScore()
	{
		yield return new WaitForSeconds(ScoreDelay);
	  
		float alpha = 1;
		while (alpha >= 0)
		{
			transform.GetComponent<GUIText>().material.color = new Vector4(1,1,1,alpha);
			yield return new WaitForFixedUpdate();
			alpha -= 0.05f;
		}
	}
}

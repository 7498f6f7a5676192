/*
 * Floating GUIText that drifts up 0.001 units per frame. After ScoreDelay seconds it lowers alpha
 * by 0.05 once per fixed update, about 21 steps from 1 to below 0, and then destroys its own
 * GameObject.
 */
using UnityEngine;
using System.Collections;

public class guitext_view: MonoBehaviour {
	public float ScoreDelay = 0.5f;
	 
	void Start()
	{
	  StartCoroutine("DisplayScore");
	}

	void Update()
	{
		Vector3 position = transform.position;
	  	position.y += 0.001f;
	  	transform.position = position;
	}

	IEnumerator DisplayScore()
	{
	  yield return new WaitForSeconds(ScoreDelay);
	  
	  float alpha = 1;
	  while (alpha >= 0) {
	    transform.GetComponent<GUIText>().material.color = new Vector4(1,1,1,alpha);
	    yield return new WaitForFixedUpdate();
	    alpha -= 0.05f;
	  }
	  Destroy(gameObject);
	}
}

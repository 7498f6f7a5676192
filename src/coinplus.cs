using UnityEngine;
using System.Collections;

public class coinplus : MonoBehaviour
{
	public GameObject coins;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine("plus");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	IEnumerator plus()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			Instantiate(coins, transform.position, transform.rotation);
		}
	}
}

/*
 * Each time it is enabled it adds 10 gold and schedules its own removal one second later.
 */
using UnityEngine;

public class coin : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		gamest.Instance.gold+=10;	
		Destroy(gameObject,1f);
	}
	
	void Update ()
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{

	}
}

using UnityEngine;

public class castle_unit_idle : MonoBehaviour
{
	private Animator temp_Animator;	
	
	void Start ()
	{
		temp_Animator = transform.GetComponentInChildren<Animator>();
		temp_Animator.SetBool("insic",true);
	}
	
	void OnEnable ()
	{
		temp_Animator = transform.GetComponentInChildren<Animator>();
		temp_Animator.SetBool("insic",true);
	}
	void Update ()
	{
		
	}
}

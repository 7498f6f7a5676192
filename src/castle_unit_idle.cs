/*
 * On start and on every enable, finds an Animator on this object or its children and sets its
 * "insic" bool to true.
 */
using UnityEngine;

public class castle_unit_idle : MonoBehaviour
{
	private Animator animator;	
	
	void Start ()
	{
		animator = transform.GetComponentInChildren<Animator>();
		animator.SetBool("insic",true);
	}
	
	void OnEnable ()
	{
		animator = transform.GetComponentInChildren<Animator>();
		animator.SetBool("insic",true);
	}
	void Update ()
	{
		
	}
}

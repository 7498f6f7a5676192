/*
 * Draws an editor gizmo: a sphere of the chosen color and radius at this object's position.
 */
using UnityEngine;

public class view_gizmo_circle : MonoBehaviour {
	public Color color = Color.red;
	public float radius = 0.2f;
	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = color;
		Gizmos.DrawSphere(transform.position, radius);
	}
}

/*
 * Draws a box gizmo 0.2 wide and 3.2 tall in the editor, with its bottom edge level with this
 * object and its right edge at the object's x.
 */
using UnityEngine;

public class view_gizmo_rect : MonoBehaviour {
	public Color color = Color.blue;

	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = color;
		Vector3 rect_vec = new Vector3(transform.position.x - 0.1f, transform.position.y + 1.6f, 0f);
		Gizmos.DrawCube(rect_vec, new Vector3(0.2f, 3.2f, 0f));
	}
}

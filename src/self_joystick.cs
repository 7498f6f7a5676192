/*
 * Horizontal drag knob. Dragging moves it to the touch x within a clamped range around its parent
 * and publishes the direction in the static pos; releasing re-centres it and zeroes pos.
 */
using UnityEngine;

public class self_joystick:MonoBehaviour {
	public static Vector3 pos;
	public float deadzone = 0.2f;

	void OnDrag(Vector2 delta)
	{
		Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.lastTouchPosition);

		Vector3 pos = ray.GetPoint(0);
		
		transform .position-= new Vector3(transform.position.x - pos.x,0,0);
		
		
		// The allowed range is parent x ± deadzone × grandparent scale x, so 0.2 × 0.5 gives ±0.1.
		transform.position = new Vector3(
			Mathf.Clamp(transform.position.x, transform.parent.position.x - deadzone * transform.parent.parent.localScale.x, transform.parent.position.x + deadzone * transform.parent.parent.localScale.x),
			transform.position.y,
			transform.position.z);

		self_joystick.pos = (transform.position - transform.parent.position).normalized;
	}
	
	void OnPress(bool isDown)
	{
		if (!isDown)
		{
			transform.position = transform.parent.position;
			self_joystick.pos = Vector3.zero;
		}
	}
}

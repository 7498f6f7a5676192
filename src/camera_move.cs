/*
 * Scrolls the camera sideways to keep the hero on screen while the hero's animator reports "move",
 * stopping near the wall objects at each end. It also slides two background textures at different
 * speeds for parallax. Start finds the hero and walls by name, so they must exist at that point.
 */
using UnityEngine;

public class camera_move : MonoBehaviour
{

	private GameObject hero;
	public GameObject[] bglist;
	private GameObject end;
	private GameObject start;

	private Vector2 bg_step;
	private Vector3 camera_step;

	// Use this for initialization
	void Start ()
	{
		hero = GameObject.Find ("hero_prent");
		start = GameObject.Find ("a_tile_wall");
		end = GameObject.Find ("z_tile_wall");
	}
	// Update is called once per frame
	void Update ()
	{
		// Left edge: acts when the hero is in the leftmost 10% of the screen and the start wall is
		// at least 16% of the screen width (0.1 × 1.6) further left.
		if (Camera.main.WorldToScreenPoint (hero.transform.position).x <= Screen.width * 0.1f && hero.GetComponent<hero_control> ().avata.GetBool ("move")) {

			if (Camera.main.WorldToScreenPoint (hero.transform.position).x - Camera.main.WorldToScreenPoint (start.transform.position).x >= Screen.width * 0.1f * 1.6f) {
				// Layer 1 scrolls ten times faster than layer 2, which creates the parallax.
				bg_step.x=Time.deltaTime	*0.3f;
				bglist [1].renderer.material.mainTextureOffset -= bg_step;
				bg_step.x=Time.deltaTime*0.03f;
				bglist [2].renderer.material.mainTextureOffset -= bg_step;
				// On a 1000-pixel screen with the hero at x 80, this is (100 − 80) / 100 = 0.2, so
				// the camera moves 0.2 units left.
				camera_step.x=(Screen.width * 0.1f - Camera.main.WorldToScreenPoint (hero.transform.position).x) / 100;
				transform.position -= camera_step;
			}

		} else if (Camera.main.WorldToScreenPoint (hero.transform.position).x >= Screen.width * 0.5f && hero.GetComponent<hero_control> ().avata.GetBool ("move")) {
			// Right side: the hero is past mid-screen and the end wall is at least 57.5% of the
			// width further right. The hero at 560 of 1000 gives −0.6, so the camera moves 0.6
			// units right.
			if (Camera.main.WorldToScreenPoint (end.transform.position).x - Camera.main.WorldToScreenPoint (hero.transform.position).x >= Screen.width * 0.5f * 1.15f) {

				camera_step.x=(Screen.width * 0.5f - Camera.main.WorldToScreenPoint (hero.transform.position).x) / 100;
				transform.position -= camera_step;
				bg_step.x=Time.deltaTime	*0.3f;
				bglist [1].renderer.material.mainTextureOffset +=bg_step;
				bg_step.x=Time.deltaTime	*0.03f;
				bglist [2].renderer.material.mainTextureOffset += bg_step;
			}
		}

		if (Application.platform == RuntimePlatform.Android) {
			// && binds tighter than ||, so this fires on Escape and Home together, or on Menu
			// alone.
			if (Input.GetKeyDown (KeyCode.Escape) && Input.GetKeyDown (KeyCode.Home) || Input.GetKeyDown (KeyCode.Menu)) {
								DisableSystemUI.DisableNavUI ();
						}
				}




	}
}

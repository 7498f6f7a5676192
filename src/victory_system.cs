/*
 * Victory result panel: it pins itself to the GUI camera's screen centre, plays the hero's victory
 * animation, and on each enable builds the reward text and picks between the ad star and the
 * ad-free button from a saved timestamp. endrun starts the clear coroutine, which credits gold in
 * the battle scene or crystals in the infinity scene, raises the best stage and saves. The buttons
 * yes, no, go_castle, try_stage and next_stage share the chosen flag, which OnEnable clears and
 * each handler sets. The ad handlers hand work to other objects, and reward credits the bonus.
 * gamest.Instance.strb is a shared buffer that each path rebuilds before copying it into
 * reward_gold_text.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class victory_system : MonoBehaviour
{
		/// <summary>
		/// Set by whichever button handler runs first and cleared in OnEnable, so repeated taps
		/// cannot start a second sound or scene load.
		/// </summary>
		private bool chosen;
		public GameObject adfree_bt;
		public GameObject soundbg;
		public UILabel reward_gold_text;
		public Animator hero;
		public GameObject magicscroll;
		public UILabel magicscroll_label;
		private Camera guiCam;
		Vector3 pos;
		
		// 최초의 한 번만 실행되기 때문에..
		static bool enabled_before;
		
		public GameObject adfree_star;
		
		public GameObject adobj;

		void Awake ()
		{
				// Static, so all instances share it. Because Awake runs before OnEnable, the first
				// enable in battle skips the potion and reward-text block; every OnEnable sets it
				// back to true at the end.
				enabled_before = false;

				if (Application.loadedLevelName == "battle") {
						// In battle both ad buttons start hidden at zero scale until OnEnable
						// picks one to show.
						adfree_star.transform.localScale = new Vector3 (0f, 0f, 0f);
						adfree_bt.transform.localScale = new Vector3 (0f, 0f, 0f);
				}
		}
		
		// Use this for initialization
		void Start ()
		{
				hero.Play ("result_victory_hero");
		}
		
		// Update is called once per frame
		void Update ()
		{
				// The GUI camera is looked up every frame from this object's layer. The panel is
				// placed at the screen centre raised 50 pixels, e.g. (640, 410) on a 1280x720
				// screen, converted to world space.
				guiCam = NGUITools.FindCameraForLayer (gameObject.layer);
				pos = guiCam.ScreenToWorldPoint (new Vector3 (Screen.width / 2, Screen.height / 2 + 50, 0));
				transform.position = pos;
		}
	
		void OnEnable ()
		{
				if (Application.loadedLevelName == "battle") {
			
						// On the first battle the current local time is stored as comma-separated
						// year,month,day,hour,minute, and both ad buttons stay hidden.
						if (!PlayerPrefs.HasKey ("advideotime")) {
								gamest.Instance.strb = new StringBuilder ();
								gamest.Instance.strb.Append (System.DateTime.Now.Year);
								gamest.Instance.strb.Append (",");
								gamest.Instance.strb.Append (System.DateTime.Now.Month);
								gamest.Instance.strb.Append (",");
								gamest.Instance.strb.Append (System.DateTime.Now.Day);
								gamest.Instance.strb.Append (",");
								gamest.Instance.strb.Append (System.DateTime.Now.Hour);
								gamest.Instance.strb.Append (",");
								gamest.Instance.strb.Append (System.DateTime.Now.Minute);
								PlayerPrefs.SetString ("advideotime", gamest.Instance.strb.ToString ());
								// 최초에 할레 놨을 뿐임!
						} else {
								// ","[0] is the char ','. The five fields are parsed back into a
								// DateTime with seconds set to zero, and int.Parse throws if the
								// stored text is malformed.
								string[] saved_time = PlayerPrefs.GetString ("advideotime").Split (","[0]);
				
								System.DateTime before = new System.DateTime (int.Parse (saved_time [0]), int.Parse (saved_time [1]), int.Parse (saved_time [2]), int.Parse (saved_time [3]), int.Parse (saved_time [4]), 0);
				
								System.DateTime now = System.DateTime.Now;
				
								System.TimeSpan BetweenTime = now - before;

								// The star replaces the ad-free button only when the ad component
								// reports content ready and more than 2 minutes have passed. For
								// example, a stored 14:05 and a current 14:08 gives 3 minutes and
								// shows the star, while 14:06 gives 1 minute and shows the button.
								if (adobj.GetComponent<tapad_battle> ().contentIsReadyForPlacement && BetweenTime.TotalMinutes > 2) {
										adfree_star.transform.localScale = new Vector3 (5f, 5f, 1f);
										adfree_bt.transform.localScale = new Vector3 (0f, 0f, 0f);
								} else {
				
										adfree_star.transform.localScale = new Vector3 (0f, 0f, 0f);
										adfree_bt.transform.localScale = new Vector3 (5f, 5f, 1f);
								}
						}
			
			
			
				}

				chosen = false;
				if (Application.loadedLevelName == "battle") {
						gamest.Instance.save ();
						if (enabled_before) {
								// Tops the potions up toward 10: below 9 adds 2, exactly 9 adds 1,
								// and 10 or more hides the scroll. For example, 8 becomes 10 with
								// the label "2".
								if (gamest.Instance.manapotion < 9) {
										magicscroll_label.text = "2";
										gamest.Instance.manapotion += 2;
								} else if (gamest.Instance.manapotion == 9) {
										magicscroll_label.text = "1";
										gamest.Instance.manapotion++;
								} else {
										magicscroll.SetActive (false);
								}
								// Update overwrites this on the next frame by re-centring on the
								// GUI camera.
								transform.position = Camera.main.transform.position;
								gamest.Instance.strb = new StringBuilder ();

								// Text only, no gold is credited here: stage*50 and the collected
								// coins, both doubled when buy_2x_gold is 1. For example, stage 4
								// with 30 coins shows 200+30, or 400+60. Any other stored value
								// leaves strb empty.
								switch (PlayerPrefs.GetInt ("buy_2x_gold")) {
								case 0:
										gamest.Instance.strb.Append (gamest.Instance.now_stage * 50);
										gamest.Instance.strb.Append ("+");
										gamest.Instance.strb.Append (battle_system.collected_coin);
										break;
					
								case 1:
										gamest.Instance.strb.Append (gamest.Instance.now_stage * 50 * 2);
										gamest.Instance.strb.Append ("+");
										gamest.Instance.strb.Append (battle_system.collected_coin * 2);
										break;
								}
						} else if (Application.loadedLevelName == "infinity") {
								gamest.Instance.save ();
								transform.position = Camera.main.transform.position;
								gamest.Instance.strb = new StringBuilder ();
								gamest.Instance.strb.Append ((int)(0.1f * Mathf.Pow (infinty_remainingtime.time, 1.5f)));

						}
				}
				// Copies whatever strb last held, so the label depends on which branch above
				// rebuilt it.
				reward_gold_text.text = gamest.Instance.strb.ToString ();
				enabled_before = true;
		}
	
		void OnDisable ()
		{
		}
	
		/// <summary>
		/// Battle goes back to the castle without changing now_stage; infinity resets now_stage to
		/// 1 and reloads infinity.
		/// </summary>
		public void yes ()
		{
				if (!chosen) {
			
						if (Application.loadedLevelName == "battle") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);
				
								Application.LoadLevelAsync ("castle");

						} else if (Application.loadedLevelName == "infinity") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);

								gamest.Instance.now_stage = 1;
								Application.LoadLevelAsync ("infinity");
						}
						chosen = true;
				}
		}
	
		public void no ()
		{
				if (!chosen) {
						effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);
			
						// Hides the panel. Because OnEnable clears chosen, showing it again
						// re-arms the buttons.
						gameObject.SetActive (false);
			
						chosen = true;
				}
		}

		public void go_castle ()
		{
				if (!chosen) {
						if (Application.loadedLevelName == "battle") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);
				
								Application.LoadLevelAsync ("castle");
								// The increment runs at once while the async load finishes later,
								// so the castle scene already sees the next stage.
								gamest.Instance.now_stage++;

						} else if (Application.loadedLevelName == "infinity") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);
				
								Application.LoadLevelAsync ("castle");
						}
						chosen = true;
				}
		}
	
		/// <summary>
		/// Retry: battle reloads with now_stage unchanged, and infinity restarts at stage 1.
		/// </summary>
		public void try_stage ()
		{
				if (!chosen) {
						if (Application.loadedLevelName == "battle") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);

								Application.LoadLevelAsync ("battle");
				
						} else if (Application.loadedLevelName == "infinity") {
								effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);
				
								gamest.Instance.now_stage = 1;
								Application.LoadLevelAsync ("infinity");
						}

						chosen = true;
			
				}

		}
	
		public void next_stage ()
		{
				if (!chosen) {
						effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [16]);

						Application.LoadLevelAsync ("battle");
						gamest.Instance.now_stage++;
			 
						chosen = true;
				}
		
		}
	
		public void endrun ()
		{
				StartCoroutine ("clear");
		}
	
		/// <summary>
		/// Stops auto-attack and background music and plays sound 0, then credits the base reward
		/// for the current scene.
		/// </summary>
		IEnumerator clear() { 
			
				freeauto.attack_onoff = false;
				soundbg.GetComponent<AudioSource> ().Stop ();
				effect_sound.OBJ_effect.GetComponent<AudioSource> ().PlayOneShot (effect_sound.OBJ_effect.GetComponent<effect_sound> ().audio_list [0]);
			
				if (Application.loadedLevelName == "battle") {
						// max 갱신.
						if (gamest.Instance.now_stage >= gamest.Instance.max_stage && gamest.Instance.now_stage <= 120) {
								// The best stage is raised only when the current stage is at least
								// the stored best and no higher than 120. The score is reported
								// through Social only for an authenticated user.
								gamest.Instance.max_stage = gamest.Instance.now_stage;
								if(Social.localUser.authenticated)
								{
										Social.ReportScore(gamest.Instance.max_stage, "YOUR_LEADERBOARD_ID", success => {
										});
								}
						}
				
						switch (PlayerPrefs.GetInt ("buy_2x_gold")) {
								case 0:
										// Credits stage*50 + coins, with the whole sum doubled for
										// 2x buyers. For example, stage 4 with 30 coins gives 230
										// or 460, the same parts OnEnable displays.
										gamest.Instance.gold_plus (gamest.Instance.now_stage * 50 + battle_system.collected_coin);
										break;
					
								case 1:
										gamest.Instance.gold_plus ((gamest.Instance.now_stage * 50 + battle_system.collected_coin) * 2);
										break;
						}
				} else if (Application.loadedLevelName == "infinity") {
						// The int cast floors 0.1 * time^1.5. For example, time 100 gives 0.1 *
						// 1000 = 100 crystals.
						gamest.Instance.crystal_plus ((int)(0.1f * Mathf.Pow (infinty_remainingtime.time, 1.5f)));
					
						gamest.Instance.strb = new StringBuilder ();
						gamest.Instance.strb.Append ((int)(0.1f * Mathf.Pow (infinty_remainingtime.time, 1.5f)));
			
				}	
				// In battle strb is not rebuilt here, so the label keeps the text OnEnable built.
				reward_gold_text.text = gamest.Instance.strb.ToString ();
				gamest.Instance.save ();

				yield return 0;
		}

		public void victory_get_ad_reward()
		{
				// When offline, every ad handler shows localized text 10341 as a 5-second toast
				// and stops.
				if (!gamest.Instance.internet ()) {
						UnityAndroidExtras.instance.makeToast (gamest.Instance.lan_list_text_word (10341), 5);
						return;
				}
				GameObject.Find("mine").SendMessage ("adon","victory");
		}

		public void victory_get_ad_reward2()
		{
				if (!gamest.Instance.internet ()) {
						UnityAndroidExtras.instance.makeToast (gamest.Instance.lan_list_text_word (10341), 5);
						return;
				}
				battle_system.battle_obj.GetComponent<tapad_battle>().playadadad();
				// Destroying the star after starting the battle ad keeps it from being tapped
				// again.
				Destroy(adfree_star);
		}

		public void victory_get_ad_infinity_reward()
		{
				if (!gamest.Instance.internet ()) {
						UnityAndroidExtras.instance.makeToast (gamest.Instance.lan_list_text_word (10341), 5);
						return;
				}
				GameObject.Find("mine").SendMessage ("adon","reward");

		}
	
		public void reward ()
		{
				if (Application.loadedLevelName == "battle") {
						switch (PlayerPrefs.GetInt ("buy_2x_gold")) {
								case 0:
										// The ad bonus uses stage*100 in place of 50, with the
										// same 2x rule for crediting and display. For example,
										// stage 4 with 30 coins credits 430 and shows 400+30.
										gamest.Instance.gold_plus (gamest.Instance.now_stage * 100 + battle_system.collected_coin);
										break;
					
								case 1:
										gamest.Instance.gold_plus ((gamest.Instance.now_stage * 100 + battle_system.collected_coin) * 2);
										break;
						}

						gamest.Instance.strb = new StringBuilder ();
	
						switch (PlayerPrefs.GetInt ("buy_2x_gold")) {
								case 0:
										gamest.Instance.strb.Append (gamest.Instance.now_stage * 100);
										gamest.Instance.strb.Append ("+");
										gamest.Instance.strb.Append (battle_system.collected_coin);
										break;
					
								case 1:
										gamest.Instance.strb.Append (gamest.Instance.now_stage * 100 * 2);
										gamest.Instance.strb.Append ("+");
										gamest.Instance.strb.Append (battle_system.collected_coin * 2);
										break;
						}
				
				} else if (Application.loadedLevelName == "infinity") {
						gamest.Instance.crystal_plus ((int)(0.1f * Mathf.Pow (infinty_remainingtime.time, 1.5f)));
						
						gamest.Instance.strb = new StringBuilder ();
						
						// The label shows the floored amount times 2. For example, time 100 shows
						// 200.
						gamest.Instance.strb.Append ((int)(0.1f * Mathf.Pow (infinty_remainingtime.time, 1.5f)) * 2f);
				}
				// The x2 toast appears 2 seconds later through waittoast while the label changes
				// at once. Destroying the ad-free button stops the bonus being claimed from it
				// again.
				StartCoroutine ("waittoast");
				reward_gold_text.text = gamest.Instance.strb.ToString ();
				Destroy (adfree_bt);
		}

		IEnumerator waittoast()
		{
				yield return new WaitForSeconds (2);
				UnityAndroidExtras.instance.makeToast ("x2!!!!!", 5);
		}
}

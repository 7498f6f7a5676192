/*
 * Runs the hero's automatic attack. A paid toggle turns it on, then Update sends "attack" to the
 * player at most every 0.1 seconds while the attack joystick is not pressed.
 */
using UnityEngine;

public class freeauto : MonoBehaviour {
	public GameObject joystick_attack;
	public GameObject star_effect;
	public GameObject player;
	public static bool attack_onoff;

	float attacktime;
	// Use this for initialization
	void Awake(){
	}

	void Start () {
		attack_onoff=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(attack_onoff==true){
			attacktime+=Time.deltaTime;
			// The attack fires only when the joystick's attacking value is below 1 and more than
			// 0.1 s has built up, so a held joystick takes priority.
			if(joystick_attack.GetComponent<joystic>().attacking<1.0f&&attacktime>0.1f){
				player.SendMessage("attack");
				attacktime=0;
			}
		}
	}

	public void free_attack_onoff(){
		// Needs at least 2 star points. Once attack_onoff is true, later presses do nothing until
		// Start runs again.
		if(attack_onoff==false&&gamest.Instance.star_point>=2){
            TapjoyUnity.Tapjoy.SpendCurrency(2);
            attack_onoff = true;
            gamest.Instance.star_point-=0;
            star_effect.GetComponent<button_effect>().button_effect_on();

            // Shrinking both the background and this button to zero hides them without disabling
            // the object, so Update keeps running.
            transform.FindChild("bg").transform.localScale = new Vector3(0, 0, 0);
            transform.localScale = new Vector3(0, 0, 0);
		}
		else{
			return;
		}
	}
}

/*
 * Acts as one on-screen control, chosen by its GameObject name (right, left or attack_button), and
 * sends messages to the hero_control on temp_obj. Direction buttons send move messages on press
 * and release and dim when released. The attack button times its hold in Update: past 1 s it slows
 * the hero and charges, and past 3 s it tints the hammer red. A release past 1 s fires
 * power_attack with the held time, and a shorter press ends in OnClick's normal attack. Nothing
 * responds once the hero's HP is zero or less.
 */
using UnityEngine;

public class joystic : MonoBehaviour {

	public GameObject		temp_obj;
	public float			attacking;
	bool					attack_held;
	float					soundcount;

	// Use this for initialization
	void Start () {
		if(this.gameObject.name!="attack_button")
		{
			GetComponent<UISprite>().alpha = 1;
			GetComponent<UISprite>().alpha = 0.5f;
		}
		attacking=0f;
		attack_held=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(temp_obj.GetComponent<hero_control>().now_hp <= 0)
		return;
		
		if(this.gameObject.name=="attack_button"&&attack_held)
		{
			attacking+=Time.deltaTime;
			if(attacking>3)
			{
				temp_obj.transform.FindChild("hero/king/ath/hammer").GetComponent<SpriteRenderer>().color =new Color(1,0,0);
			}
			if(attacking>1)
			{
				temp_obj.GetComponent<hero_control>().move_speed=0.5f;
				temp_obj.SendMessage("power_charge");
				// soundcount rises 0.2 per sound and plays only while below the held time, so it
				// first catches up from zero frame by frame, then sounds about every 0.2 s; it
				// resets only after a power attack.
				if(soundcount<attacking)
				{
					effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[17]);
					soundcount+=0.2f;
				}
			}
		}
		else
		{
			// While not held, the counter is cleared every frame and the attack button keeps
			// sending power_uncharge.
			attacking=0;
			if(this.gameObject.name=="attack_button")
			{
				temp_obj.SendMessage("power_uncharge");
			}
		}
	}	
	
	void OnPress(bool isDown){
		if(temp_obj.GetComponent<hero_control>().now_hp <= 0)
		return;
		
		if(this.gameObject.name=="right")
		{
			attacking=0;
			if(isDown)	
			{
				temp_obj.SendMessage("move_right");
				GetComponent<UISprite>().alpha = 1;
			}	
			else if(!isDown)	
			{
				temp_obj.SendMessage("move_none");
				GetComponent<UISprite>().alpha = 0.5f;
			}
		}
		else if(this.gameObject.name=="left")
		{
			attacking=0;
			if(isDown)
			{
				temp_obj.SendMessage("move_left");
				GetComponent<UISprite>().alpha = 1;
			}
		
			else if(!isDown)	
			{
				temp_obj.SendMessage("move_none");
				GetComponent<UISprite>().alpha = 0.5f;
			}
		}
		else if(this.gameObject.name=="attack_button")
		{
			if(isDown)	
			{
				attacking=0;
				temp_obj.GetComponent<hero_control>().move_speed=2;
				attack_held=isDown;
				GetComponent<UISprite>().spriteName="atk_bt2";
			}	
			else if(!isDown)	
			{
				attack_held=isDown;
				if(attacking>1)
				{
					temp_obj.transform.FindChild("hero/king/ath/hammer").GetComponent<SpriteRenderer>().color =new Color(1,1,1);
					temp_obj.SendMessage("power_attack",attacking);
					soundcount=0;
				}
				else
					attacking=0;
				temp_obj.GetComponent<hero_control>().move_speed=2;
				GetComponent<UISprite>().spriteName="atk_bt";
			}
		}
	}
	void OnClick(){
		if(temp_obj.GetComponent<hero_control>().now_hp <= 0)
		return;
		
		if(this.gameObject.name=="attack_button")
		{
			// After a charged release attacking stays above 1, so the normal attack is skipped.
			if(attacking<=1)
				temp_obj.SendMessage("attack");
			attacking=0;
			temp_obj.GetComponent<hero_control>().move_speed=2;
			temp_obj.SendMessage("power_uncharge");
		}
		
	}
}

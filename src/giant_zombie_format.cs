/*
 * Base class for the giant zombie enemies: it holds the shared stats and the prefab links that
 * subclasses fill in, and it is where damage and debuffs are applied. taken_damage first
 * configures the damage_view prefab, then clones it and plays a hit sound, and last lowers now_hp
 * after scaling by defence. debuff maps a code to a coroutine started by name. The freeze
 * coroutines set ice_flag, which subclasses read in FixedUpdate to halt movement, so while it is
 * set a further freeze is refused. Poison coroutines have no such guard and can overlap. die_func
 * is started by subclasses once now_hp reaches zero.
 */
using UnityEngine;
using System.Collections;

public class giant_zombie_format : MonoBehaviour {

	protected Vector3 temp_move_power;

	protected bool ice_flag;

	//ステータス
	protected float max_hp;
	protected float now_hp;
	/// <summary>
	/// Computed once, when the component is created, from the stage at that moment. For example,
	/// stage 40 gives 0.1, so taken_damage removes 90% of each hit.
	/// </summary>
	protected float defence = 0+(0.0025f*gamest.Instance.now_stage);
	protected float move_speed;
	protected float attack_speed;
	protected float ai_timer;

	//装備
	public Transform front_wallCheck;
	public LayerMask whatIsFront;

	//デバフ
	public GameObject[] debuff_object;
	
	//攻撃
	public GameObject attack_obj;
	
	//公通
	public int monster_number;
	public float attack_damage;
	public GameObject damage_view;
	public GameObject hp_bar;
	public GameObject coin;            
	public Animator avata;
	//変数
	public int transformation;
	private Vector3 font_scale;

	public void taken_damage(float _damage)
	{
		// The prefab's components are set before Instantiate because the clone copies their
		// current values.
		damage_view.GetComponent<damage_view>().target = this.gameObject;
		damage_view.GetComponent<damage_view>()._text = ((int)_damage).ToString();
		damage_view.GetComponent<UILabel>().color = Color.white;
		font_scale.x = 2;
		font_scale.y = 2;
		font_scale.z = 0;
		damage_view.GetComponent<damage_view>().font_size = font_scale;
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[11]);
		Instantiate(damage_view, this.transform.position, this.transform.rotation);
		// Worked example: 1000 damage with defence 0.1 removes 900 hp.
		now_hp -= (_damage)*(1-defence);
	}

	public void debuff(int _number)
	{
		// Codes 3 and 5 both start ice2, and code 1 starts ice, which only yields once. Any other
		// code does nothing.
		switch(_number)
		{
		case 1:
			if(!ice_flag)
				StartCoroutine("ice");
			break;
		case 2:
			StartCoroutine("poison");
			break;
		case 3:
			//cold
			if(!ice_flag)
				StartCoroutine("ice2");
			break;
		case 4:
			//burn
			StartCoroutine("poison2");
			break;
		case 5:
			//cold
			if(!ice_flag)
				StartCoroutine("ice2");
			break;
		}
	}

	IEnumerator ice()
	{
		yield return 0;
	}

	/// <summary>
	/// Each of the 3+option1 rounds divides attack_damage by the same rate it multiplied by, so the
	/// value is restored when a round ends. For example, option2 = 10 gives a rate of 0.75 for the
	/// length of the round.
	/// </summary>
	IEnumerator poison()
	{
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color += new Color(1f, -0.5f, 1f, 1f);
		for (int i=0; i<3+gamest.Instance.spell_list[7].option1; i++)
		{
			var damage_rate = 0.8f-(0.005f*gamest.Instance.spell_list[6].option2);
			attack_damage *=damage_rate;
			yield return new WaitForSeconds(5+gamest.Instance.spell_list[6].option1*0.2f);
			attack_damage /= damage_rate;
		}
		// This subtracts exactly the tint added at the start, which undoes it.
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color -= new Color(1f, -0.5f, 1f, 1f);
		
		yield return 0;
	}

	/// <summary>
	/// Stops the animator and sets ice_flag, which pauses movement in subclasses, and spawns the
	/// ice effect aimed at this object. With skill_level 10 the freeze lasts 1.5 s, after which
	/// every change is reversed.
	/// </summary>
	IEnumerator ice2()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[7]);	
		avata.speed = 0;
		ice_flag = true;
		var ice_obj = (GameObject)Instantiate(debuff_object[0],this.transform.position, this.transform.rotation); 
		ice_obj.GetComponent<ice_debuff>().target = this.gameObject;
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color += new Color(-0.5f, -0.5f, 1f, 1f);

		yield return new WaitForSeconds(1+gamest.Instance.unit_list[4].skill_level*0.05f);
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color -= new Color(-0.5f, -0.5f, 1f, 1f);
		ice_flag = false;	
		avata.speed = 1;
		Destroy(ice_obj);
		yield return 0;
	}

	IEnumerator poison2()
	{
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color += new Color(1f, -0.5f, 1f, 1f);
		for (int i=0; i<3+gamest.Instance.unit_list[1].skill_level; i++)
		{
			var damage_rate = 0.9f-gamest.Instance.unit_list[1].skill_level*0.005f;
			attack_damage *=damage_rate;
			yield return new WaitForSeconds(10);
			attack_damage /= damage_rate;
		}
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color -= new Color(1f, -0.5f, 1f, 1f);
		
		yield return 0;
	}

	/// <summary>
	/// Same as ice2 but with a fixed 3 s freeze. debuff does not start it.
	/// </summary>
	IEnumerator ice3()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[7]);
		avata.speed = 0;
		ice_flag = true;
		var ice_obj = (GameObject)Instantiate(debuff_object[0],this.transform.position, this.transform.rotation); 
		ice_obj.GetComponent<ice_debuff>().target = this.gameObject;
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color += new Color(-0.5f, -0.5f, 1f, 1f);
		
		yield return new WaitForSeconds(3);
		foreach (SpriteRenderer sr in GetComponentsInChildren<SpriteRenderer>())
			sr.material.color -= new Color(-0.5f, -0.5f, 1f, 1f);
		ice_flag = false;	
		avata.speed = 1;
		Destroy(ice_obj);
		yield return 0;
	}

	/// <summary>
	/// The collider is removed first so no further hits register. The body is then pushed and the
	/// object is destroyed one second later.
	/// </summary>
	IEnumerator die_func()
	{
		Destroy(this.GetComponent<BoxCollider2D>());
		this.rigidbody2D.AddForce(new Vector2(60,60));
		Destroy(this.gameObject,1);
		yield return 0;
	}


}

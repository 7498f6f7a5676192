/*
 * Spawned 2 units to the right of the hero object, it grows for one second and then gets a health
 * bar; its health equals the hero's max_hp, taken_damage reduces it after defence, and it is
 * destroyed when health reaches 0 or after 20 seconds.
 */
using UnityEngine;
using System.Collections;

public class earth_element_spell01 : MonoBehaviour
{
	public GameObject hp_bar;
	private GameObject temp_hp_bar;
	private GameObject hero;
	
    float attack_time;
	
	float max_hp;
	float now_hp;
	
	Vector3 grow_scale;
	private float defence;
	
	void Start ()
	{
		hero = GameObject.Find("hero_prent");
		transform.position = hero.transform.position + new Vector3(2f,0f);
		transform.localScale = new Vector3(0.1f,0.1f,0f);
		StartCoroutine("grow");
		StartCoroutine(gamest.Instance.camera_wave());
		
		// Needs an object named hero_prent with a hero_control; without it Start fails here or
		// above.
		max_hp = now_hp = hero.GetComponent<hero_control>().max_hp ;
		
		defence = 0+gamest.Instance.spell_list[1].option1;
		
		Destroy(gameObject, 20f);
	}
	
	void Update ()
	{
		if(temp_hp_bar != null)
		{
			temp_hp_bar.GetComponent<UISlider>().value = now_hp/max_hp;
		}
		
		if(now_hp <= 0)
		{
			Destroy(gameObject);
		}
	}
	
	void FixedUpdate()
	{
		
	}
	IEnumerator grow()
	{
		int i=0;
		while(i<10)
		{
			yield return new WaitForSeconds(0.1f);
			// Ten steps 0.1 seconds apart: the first sets scale 0, the last 5.4; the bar exists
			// only afterwards, so Update skips it until then.
			grow_scale.x = i*0.6f;
			grow_scale.y = i*0.6f;
			transform.localScale = grow_scale;
			
			i++;
		}
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
		temp_hp_bar.transform.FindChild("Foreground").GetComponent<UISprite>().SetDimensions(200, 17);
		yield return 0;
	}
	
	
	public void taken_damage(float _damage)
	{
			// defence is a percentage: with option1 30, damage 100 becomes 100 * (1 - 0.3) = 70.
			now_hp -= (_damage*(1-defence*0.01f));
	}	
}

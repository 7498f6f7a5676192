using UnityEngine;
using System.Collections;

public class egyac_ai : heros_format
{
	
	private bool front_walled = false;	//벽에 닿는지 체크합니다.
	private GameObject temp_hp_bar;		//체력바입니다.
	private bool die;					//체력바가 0경우 더 줄어들지 않도록 제어합니다.
	private float attack_time;			//몬스터 공격 속도를 조절합니다.
	private bool attacking = false;		//공격중일때는 공격하지 못하도록 조절합니다.
	private float attack_damage;		//공격력입니다.
	private float move_speed;			//이동속도입니다.
	private float groundRadius = 3f;	//레이캐스트의 길이입니다.
	
	/*
	오브젝트 활성화되면 각종 변수들을 초기화합니다.
	*/
	void Start ()
	{
		temp_attack_point = new Vector3(0.5f,0.5f,0f);		//미사일 발사 위치 조정
		temp_hp_bar = (GameObject)Instantiate(hp_bar);
		temp_hp_bar.GetComponent<hp_bar_red>().target = gameObject;
		temp_hp_bar.transform.FindChild("Foreground").GetComponent<UISprite>().SetDimensions(100, 17);
		
		max_hp 	= now_hp = 300f*gamest.Instance.unit_strong[gamest.Instance.unit_list[1].unit_grade]*(1+gamest.Instance.hero_equip[7]*0.02f);
		defence = 0 + 0.005f*Mathf.Min(100, gamest.Instance.unit_list[1].unit_grade)+gamest.Instance.hero_equip[7]*0.0025f;
		attack_speed = 1.5f;
		move_speed = 1.3f;
		
		attacking = false;
		attack_damage = (int)(90f*gamest.Instance.unit_strong[gamest.Instance.unit_list[1].unit_grade]*(1+gamest.Instance.hero_equip[7]*0.01f));
	}
	
	/*
	앞에 벽이 있는지 AI구문이 지나는 시간마다 체크하며 레이캐스트가 벽을 감지하면
	브레이크 상태가 되어 캐릭터가 스탑하도록 되어 있습니다..
	그리고 체력바를 갱신하며 공격 구문을 제어 합니다..
	*/
	void Update ()
	{
	
	
		ai_timer += Time.deltaTime;
		attack_time += Time.deltaTime;
		
		if(ai_timer > 	gamest.Instance.ai_time)
		{
			//레이캐스트는 3f만큼 앞을 봅니다.
			front_walled = Physics2D.OverlapCircle(front_wallCheck.position, groundRadius, whatIsFront);		
			ai_timer = 0f;
			avata.SetBool("insic",front_walled);
		}
		
		if(temp_hp_bar!=null && temp_hp_bar.activeSelf)
		{
			temp_hp_bar.GetComponent<hp_bar_red>().temp_UIProgressBar.value 	= now_hp/max_hp;
		}

		
		//체력이 0보다 작으면 die함수를 호출합니다..
		if(now_hp > 0)
		{
				
		}
		else
		{
			
			if(!die)
			{
				StartCoroutine("die_func");
				die = true;
			}
		}	
		
		if(attack_time > attack_speed && front_walled && !attacking)
		{
			if(Random.Range(0,101)<10)
			{
				StartCoroutine("skill_attack");
			}
			else
			{
				StartCoroutine("normal_attack");
			}
			
		}	
	}
	
	/*
	객체가 비활성화되면..
	*/
	void OnDisable ()
	{
		
	}	
	
	/*
	고정 프레임되는 FixedUpdate 입니다...
	여기서는 캐릭터 이동속도만을 설정하고 있습니다. 
	*/
	void FixedUpdate()
	{
	
		//앞이 막혀있지 않고 공격중이지 않을때만 
		//캐릭터는 이동합니다.
		if(!front_walled && !attacking)
		{
			temp_move_power.x = move_speed*gamest.Instance.move_lock;
			transform.position += temp_move_power;		
		}
		
	}
	
	/*
	일반 공격 코루틴 함수입니다.
	*/
	private IEnumerator normal_attack()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
		effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[12]);
		
		attacking = true;
		avata.Play("egAC3"); 
		yield return new WaitForSeconds(0.15f);
		
		attack_obj.GetComponent<egyptAC_attack>().damage = attack_damage;
		
		Instantiate(attack_obj, transform.position+temp_attack_point, Quaternion.Euler(0f,0f,-16f));
		attack_time = 0f;
		attacking = false;
		
		yield return 0;
	}
	
	
	/*
	스킬 공격 코루틴 함수입니다.
	*/
	private IEnumerator skill_attack()
	{
		effect_sound.OBJ_effect.GetComponent<AudioSource>().PlayOneShot(
		effect_sound.OBJ_effect.GetComponent<effect_sound>().audio_list[12]);
		
		attacking = true;
		avata.Play("egAC3"); 
		yield return new WaitForSeconds(0.15f);
		
		Instantiate(unit_skill, transform.position+temp_attack_point, Quaternion.Euler(0f,0f,-16f));
		attack_time = 0f;
		attacking = false;
		
		yield return 0;
	}
	
	
}

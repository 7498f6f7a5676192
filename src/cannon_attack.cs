using UnityEngine;

public class cannon_attack :heros_attack_format
{
	private bool hit;
	
	/*
	월드에 생성되자마자 속력을 갖게 되고 
	1초후 삭제됩니다..
	*/
	void Start ()
	{
		hit = false;
		attack_speed = new Vector3(0.3f,0,0);
		Destroy(gameObject,1f);
	
	}

	void Update ()
	{
		
	}
	
	/*
	FixedUpdate 프레임마다 계속해서 위치를 업데이트 합니다.
	*/
	void FixedUpdate()
	{
		if(!hit)
		{
			transform.position += attack_speed;
		}
	}
	
	/*
	콜라이더 두 오브젝트가 충돌했을때... 태그가 몬스터나 UFO라면 데미지를 입힙니다.
	*/
	void OnTriggerEnter2D(Collider2D other) 
	{
	 
		if(other.CompareTag("monster"))
		{
			hit = true;
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject,0.1f);
		}
		else if(other.CompareTag("UFO"))
		{
			hit = true;
			other.SendMessage("taken_damage",(int)damage);
			Instantiate(papyun, transform.position, transform.rotation);
			Destroy(gameObject,0.1f);
		}
			
	
	}
}

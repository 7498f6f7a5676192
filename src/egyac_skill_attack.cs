using UnityEngine;

public class egyac_skill_attack :heros_attack_format
{
	/*
	월드에 생성되자마자 속력을 갖게 되고 
	1초후 삭제됩니다..
	*/
	void Start ()
	{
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
		transform.position += attack_speed;
	}
	
		
	/*
	콜라이더 두 오브젝트가 충돌했을때... 몬스터 적중시 디버프를 겁니다..
	*/
	void OnTriggerEnter2D(Collider2D other) 
	{

		if(other.CompareTag("monster"))
		{
			other.SendMessage("debuff",4);	//보라시럽 디버프 구문 4
			Destroy(gameObject);
		}
	}
}

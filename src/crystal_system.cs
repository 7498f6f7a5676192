using UnityEngine;

public class crystal_system : MonoBehaviour
{
	public int crystal_ea;
	//크리스탈 생성 시간입니다.
	public float crystal_creative_time;

	// Use this for initialization
	void Start ()
	{
		crystal_ea = 0;
		crystal_creative_time = 60f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(crystal_ea >= 5)
		{
			return;
		}
		
		crystal_creative_time -= Time.deltaTime;
		if(crystal_creative_time<=0)
		{
			Mathf.Clamp(crystal_ea++, 0, 5);
			crystal_creative_time = 60f;
		}
	}
}

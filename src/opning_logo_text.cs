/*
 * Puts the fixed intro story text into this object's UILabel when it awakes.
 */
using UnityEngine;

public class opning_logo_text:MonoBehaviour {
	private string story = @"우주의 가장 거대한 연합
아마르띠...
아마르띠 우주연합의 목표는 우월한 전투력를 바탕으로
전 우주를 지배하는 통치제국이 되는 것이었다.

아마르띠 사령부는  전투력 상승을 위해서라면
무엇이든 자행하였는데,
그 중 가장끔찍한 생화학무기 개발단계에서
군낙별의 시민들을 대상으로 생체실험을 감행하였다.

그 후...

생체실험으로 죽은 사람들이 좀비가 되어 다시 깨어났고,
군낙의 생존자들을 공격하기 시작하였다.

군낙별 가장 외딴 시골의 영토를 다스리는
군주 에릭은 뜻이 있는 자들을 모은 뒤
종족의 평화를 위해
좀비 소탕에 나서게 되었다...";

	/// <summary>
	/// This runs in Awake so the label already holds the story before any Start runs.
	/// </summary>
	void Awake(){
		gameObject.GetComponent<UILabel>().text = story;
	}
	void Start () {

		}

	void Update () {
	}
}

/*
 * Shows an update notice. Start fills the version and notice labels and hides the NPC object, and
 * notice_closed shows the NPCs again and hides this window. CheckTime schedules OnTimePass for the
 * next local midnight, and OnTimePass stores 3 in the free_upgrade and free_protected_get
 * preferences.
 */
using UnityEngine;
using System;

public class notice_system : MonoBehaviour {

    /// <summary>
    /// Multi-line update notes that Start copies into notice_sub.
    /// </summary>
    private string notice =
@"v2.0.2 업데이트 및 변경사항

1. 시스템
- 공지가 추가되었습니다.
- 프로그래머가 반쯤 죽었습니다.
- 전체적인 게임 난이도가 증가하였습니다

2. 영웅
- 영웅의 능력에 마력이 추가되었습니다. 마력은 마법 데미지에 영향을 줍니다.
- 마력의 업그레이드에는 광석이 소모됩니다.
- 영웅의 자동공격이 사라지고 차지어택이 추가되었습니다. 차지어택은 적을 밀쳐냅니다.

3. 용병
- 용병들의 이속이 3배로 증가되고 공격 속도도 2배로 증가해 더 스피드한 전투를 선사합니다.
- 용병의 업그레이드 골드가 1/5로 감소하였습니다.
- 용병 인포보기가 누르고 있어야 볼수있게 변경되었습니다.
- 용병 쿨타임 감소치가 50%에서 30%로 변경되었습니다.

4. 장비
- 강화 성공확률이 표시됩니다.
- 업그레이드에 골드가 소모되지 않고 광석이 소모되게 바뀌었습니다.
- 안전 강화권 이미지가 변경되었습니다.
- 안전 강화권 적용 체크 버튼의 크기가 증가하였습니다.
- 사우론 반지에 용병 쿨타임 감소가 추가되었습니다. 최대 30%입니다.
- 마력을 올려주는 볼트론의 반지가 추가되었습니다.
- 용병의 능력치를 강화하는 군주의 지휘봉이 추가되었습니다.

5. 광산
- 이제 광산에서 골드도 채굴합니다.
- 골드의 채굴량은 광물 채굴량의 10배입니다.
- 성채로 돌아가기 아이콘이 변경되었습니다.

6. 마법
- 이번에 가장 크게 변경된 부분이 마법 시스템입니다.
- 각 전투당 마법 사용 1회 제한이 사라지고 쿨타임 방식으로 변경되었습니다.
- 마법을 사용하려면 상점에서 마법 스크롤을 구매하셔야합니다. 개당 500골드입니다.
- 마법탭 설명에 쿨타임이 추가되었습니다.

7. 상점
- 상점에 마법 주문서가 추가되었습니다.
- 안전 강화권 이미지가 변경되었습니다.

8. 좀비스
- 좀비들의 방어력이 비약적으로 증가하였습니다.
- 좀비들의 공격속도가 2배로 증가하였습니다.
- 61 스테이지부터는 좀비가 20% 더 강해집니다.

9. 버그 수정
- 35~40단계에서 골드가 비정상적으로 얻어지는 버그를 수정하였습니다.
- 더 많은 부하를 견딜 수 있게 변경되었습니다.";
    public UILabel version;
    public GameObject npcs;
    public UILabel notice_sub;
	void Start () {
        version.text = "v2.0.2";
        PlayerPrefs.SetInt("notice_version", 0);
        notice_sub.text = notice;
        // The NPCs stay hidden while the notice is open, until notice_closed turns them back on.
        npcs.SetActive(false);
	}

	void Update () {
	}
    public void notice_closed()
    {
        npcs.SetActive(true);
        gameObject.SetActive(false);
    }

    void CheckTime()
    {
        // Adding one day to today's midnight gives the next local midnight. At 22:30 the span is
        // 1.5 hours, so OnTimePass runs after 5400 seconds.
        DateTime endOfDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        endOfDay = endOfDay.AddDays(1);

        TimeSpan span = (endOfDay - DateTime.Now);
        Invoke("OnTimePass", (float)span.TotalSeconds);
    }

    void OnTimePass()
    {
        PlayerPrefs.SetInt("free_upgrade", 3);
        PlayerPrefs.SetInt("free_protected_get", 3);
    }
}

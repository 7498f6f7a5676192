/*
 * The mine battle's boss, hit by attack_zone. battle_able opens the fight a second after it is
 * enabled, when boss_time shows Fight. Each "damage" during the fight lowers hp by the hero's
 * attack and shows the hit with a dungeon_damage_viwer label; at 0 hp the clear window opens.
 */
using UnityEngine;
using System.Collections;

public class Dungeon_hero : MonoBehaviour {

	public static bool battle_able = false;

	public GameObject clear_window;
	public GameObject damage_label;

	public float hp;

	void OnEnable () {
		battle_able = false;
		hp = 100 * (gamest.Instance.now_mine + 1);
		StartCoroutine("fight");
	}

	IEnumerator fight () {
		yield return new WaitForSeconds(1f);
		battle_able = true;
	}

	void damage () {
		if (!battle_able) {
			return;
		}
		int hit = 10 + gamest.Instance.hero_equip[0];
		hp -= hit;

		GameObject obj = (GameObject)Instantiate(damage_label);
		obj.GetComponent<dungeon_damage_viwer>().target = gameObject;
		obj.GetComponent<dungeon_damage_viwer>()._text = hit.ToString();
		Destroy(obj, 0.5f);

		if (hp <= 0) {
			clear_window.SetActive(true);
		}
	}
}

/*
 * Shared base for the player side's shots and hit boxes. The unit that fires one writes damage
 * onto the prefab before copying it; papyun is the hit effect; attack_speed is the step a moving
 * shot adds to its position every physics tick.
 */
using UnityEngine;

public class heros_attack_format : MonoBehaviour {

	public float damage;
	public GameObject papyun;
	protected Vector3 attack_speed;
}

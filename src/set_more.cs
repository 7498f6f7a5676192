/*
 * Empty MonoBehaviour with no members.
 */
using UnityEngine;

public class set_more:MonoBehaviour {
}

using UnityEngine;

public class ice_debuff : MonoBehaviour {

	public GameObject target;

	// The frozen enemy destroys this when the freeze ends; it follows the enemy until then.
	void Update () {
		if(target!=null)
			transform.position = target.transform.position;
		else
			Destroy(this.gameObject);
	}
}

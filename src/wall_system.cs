/*
 * Turns off 2D contacts between chosen layer pairs once, at Start. The Physics2D setting is
 * global, so it covers every object on those layers, not just this one, for as long as the setting
 * remains.
 */
using UnityEngine;

public class wall_system : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//그냥 이거 충돌체크 다 안해주는거라고 보면되지 하나당 두번씩 충돌체크를해해줘서 버그가발생했었음
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Mercenary"),LayerMask.NameToLayer("Mercenary"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Mercenary"),LayerMask.NameToLayer("hero"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Mercenary"),LayerMask.NameToLayer("attack"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("Mercenary"),LayerMask.NameToLayer("Monster_Barrier"), true);
		// Barrier layers are one-sided here. Mercenary ignores Monster_Barrier, while monster and
		// attack ignore Mercenary_Barrier; other pairs that include these barrier layers are not
		// turned off here.
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("monster"),LayerMask.NameToLayer("Mercenary_Barrier"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("attack"),LayerMask.NameToLayer("Mercenary_Barrier"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("monster"),LayerMask.NameToLayer("monster"), true);
		// Coins ignore each other, attacks and Mercenary, but this code leaves their contacts with
		// other layers on.
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("coin"),LayerMask.NameToLayer("coin"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("coin"),LayerMask.NameToLayer("attack"), true);
		Physics2D.IgnoreLayerCollision(LayerMask.NameToLayer("coin"),LayerMask.NameToLayer("Mercenary"), true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

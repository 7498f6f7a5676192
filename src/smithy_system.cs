/*
 * butto_move sends _number to two objects by message, then plays this object's Animation; while no
 * animation plays, Update holds the scale at (1,1,0).
 */
using UnityEngine;


public class smithy_system : MonoBehaviour {
	Animation self; 
	public int _number;
	public GameObject temp_upbt;
	public GameObject forge; 
	
	void Start () {
		self = GetComponent<Animation>();	
	}
 
	void Update () {
  		// Looks the component up every frame rather than using the cached self from Start.
  		if (!GetComponent<Animation>().isPlaying) 
			transform.localScale = new Vector3(1,1,0); 
	}
	
	public void butto_move() {
        temp_upbt.SendMessage("change_up", _number);
		forge.SendMessage("forge_img_change", _number);
 	
		self.Play();
	}
}

/*
 * Publishes the object carrying this component through the static world_map_obj, set in Awake so
 * other scripts can reach it without a scene search.
 */
using UnityEngine;

public class world_map : MonoBehaviour {

	public static GameObject world_map_obj;
	public Texture2D[] space_img;

	//===========================================
	void Awake(){
	
		world_map_obj = gameObject;
		
	}
	
	//===========================================
	void Update(){

	}
	
	//===========================================
	void OnEnable(){
		
	}
	
	//===========================================
	void OnDisable(){
		
	}	
	
}

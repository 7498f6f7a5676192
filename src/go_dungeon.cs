/*
 * Runs one mine floor button in a scrolling list. The floor index is taken from the digits in the
 * object's name and used to read gamest's floor ownership, worker counts and the bossfloor unlock
 * table. When the button is enabled, a locked floor is greyed out and an owned floor gets miner
 * icons. A click opens the buy window or the upgrade window. Update shows or hides the miners
 * using the static flag in mine_status_window.
 */
using UnityEngine;

using System.Text.RegularExpressions;

public class go_dungeon : MonoBehaviour {
	int _number;

	public GameObject scroll_view;
	public GameObject worker_updrade_window;
	public GameObject gomine_window;
	public GameObject taiho;

	public GameObject miners_grid;
	public GameObject miner;

	int shown_miners=0;

	private Color locked_color = new Color(80/255.0f, 80/255.0f, 80/255.0f);
	/// <summary>
	/// Stage needed to unlock each of the 10 floors, so names must hold digits 0 to 9.
	/// </summary>
	private int[] bossfloor=new int []{5,10,15,20,25,30,40,50,60,70};



	void Start () {

		// Regex strips every non-digit, so a name like "floor3" gives 3. A name with no digits
		// makes int.Parse throw.
		_number=int.Parse(Regex.Replace(gameObject.name, @"\D",string.Empty));
	}

	void OnEnable () {
		_number =int.Parse(Regex.Replace(gameObject.name, @"\D",string.Empty));
		if(!gamest.Instance.mine_floor[_number]  && gamest.Instance.max_stage<bossfloor[_number]){
			taiho.SetActive(false);
			foreach(UISprite a in GetComponentsInChildren<UISprite>()){
				a.color = locked_color;
			}
		}
		
		else if(gamest.Instance.mine_floor[_number]){

			// shown_miners persists across enables, so only workers added since the last enable
			// are instantiated. For example, 2 already shown and 3 owned adds one.
			while(shown_miners<gamest.Instance.mine_floor_woker[_number]){
				GameObject obj =(GameObject) Instantiate(miner,transform.position,transform.rotation);
				obj.transform.parent = miners_grid.transform;
				
				
				// Reposition after each add keeps the grid laid out.
				miners_grid.GetComponent<UIGrid>().Reposition();
				shown_miners++;
			}
			taiho.SetActive(false);
			
		}
	}

	// Update is called once per frame
	void Update () {
		if(mine_status_window.miner_control_flag==false){
			miners_grid.SetActive(false);
		}
		else if(mine_status_window.miner_control_flag==true){
			miners_grid.SetActive(true);
		}
	}

	void OnClick () {

		_number=int.Parse(Regex.Replace(gameObject.name, @"\D",string.Empty));
		// Unlocked by stage but not yet owned leads to the buy window.
		if(gamest.Instance.mine_floor[_number]==false&&gamest.Instance.max_stage>=bossfloor[_number]){
			gamest.Instance.now_mine = _number;
			scroll_view.SetActive(false);
			gomine_window.SetActive(true);
		}
		else if(gamest.Instance.mine_floor[_number]==true){
			gamest.Instance.now_mine = _number;
			scroll_view.SetActive(false);
			worker_updrade_window.SetActive(true);
		}



	}
}

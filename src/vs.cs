using UnityEngine;

public class vs : MonoBehaviour
{
	
		private Animator avata;
		void Awake ()
		{
				avata = GetComponent<Animator> ();
		}
		// Use this for initialization
		void Start ()
		{
				gameObject.SetActive (false);
		}

		void OnEnable ()
		{
				avata.Play ("vs");
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}

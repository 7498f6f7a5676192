/*
 * Gives a UI object a pop-in effect. It is set to half size, then an NGUI TweenScale bounces it to
 * scaleTo over duration seconds after startDelay. When the tween finishes, resize snaps the scale
 * to scalefin.
 */
using UnityEngine;

public class button_effect : MonoBehaviour
{
		public float startDelay;
		public float duration = 0.5f;
		public Vector3 scaleTo = new Vector3(1, 1, 1);
		public Vector3 scalefin = new Vector3(1, 1, 1);
		// Use this for initialization
		void Start ()
		{
		}
		void OnEnable(){
				transform.localScale = new Vector3(0.5f,0.5f,0);
				TweenScale ts = TweenScale.Begin(gameObject,duration,scaleTo);
				ts.duration = duration;
				ts.delay = startDelay;
				ts.method = UITweener.Method.BounceIn;
				ts.onFinished.Add(new EventDelegate(this,"resize"));
				
		}
		// Update is called once per frame
		void Update ()
		{
		
		}
		/// <summary>
		/// Plays the same pop-in as OnEnable, but on demand.
		/// </summary>
		public void button_effect_on()
		{
				transform.localScale = new Vector3(0.5f,0.5f,0);
				TweenScale ts = TweenScale.Begin(gameObject,duration,scaleTo);
				ts.duration = duration;
				ts.delay = startDelay;
				ts.method = UITweener.Method.BounceIn;
				ts.onFinished.Add(new EventDelegate(this,"resize"));
		}
		void resize()
		{
				transform.localScale=scalefin;
		}
}

// Stand-in for the NGUI interface plugin (global namespace): the widgets keep their state (nothing is drawn),
// UIGrid lays out its children, tweens run in real time and then call their onFinished delegates,
// EventDelegate calls a method by name, UICamera.Notify sends an event message, NGUITools finds cameras and
// adds or destroys children. The hierarchy is flattened to the classes src reaches.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	int mWidth = 100, mHeight = 100;

	public float alpha { get { return color.a; } set { color.a = value; } }
	public int width { get { return mWidth; } }
	public int height { get { return mHeight; } }
	public void SetDimensions(int w, int h) { mWidth = w; mHeight = h; }
	// The size would come from the atlas or font, which the stand-in does not have: the size stays as set.
	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
	float mFill = 1f;
	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 16;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public Font trueTypeFont;
}

public class UIPanel : MonoBehaviour
{
	float mAlpha = 1f;
	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIProgressBar : UIWidgetContainer
{
	float mValue = 1f;
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

// A check box; toggles of one group (group != 0) are exclusive. A click flips it, as the widget does.
public class UIToggle : UIWidgetContainer
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public int group;
	// Run when the value changes, and once when the toggle starts.
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;

	public bool value
	{
		get { return mValue; }
		set
		{
			bool changed = mValue != value;
			mValue = value;
			if (value && group != 0)
				foreach (UIToggle t in list.ToArray())
					if (t != this && t != null && t.group == group) t.mValue = false;
			if (changed) EventDelegate.Execute(onChange);
		}
	}

	public void Set(bool state) { value = state; }

	public static UIToggle GetActiveToggle(int group)
	{
		foreach (UIToggle t in list) if (t != null && t.group == group && t.mValue) return t;
		return null;
	}

	void Start() { EventDelegate.Execute(onChange); }
	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }
	void OnClick() { if (group == 0 || !mValue) value = !mValue; }
}

public class UIButtonColor : UIWidgetContainer { }

// Setting the normal sprite shows it on the button's own sprite.
public class UIButton : UIButtonColor
{
	string mNormal;
	public string normalSprite
	{
		get { return mNormal; }
		set { mNormal = value; UISprite s = GetComponent<UISprite>(); if (s != null) s.spriteName = value; }
	}
}

// Children ordered by name and laid out in cells, in rows of maxPerLine at most (0: one row).
public class UIGrid : UIWidgetContainer
{
	public int maxPerLine;
	public float cellWidth = 200f, cellHeight = 200f;

	public List<Transform> GetChildList()
	{
		var r = new List<Transform>();
		foreach (Transform t in transform) if (t != null) r.Add(t);
		r.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return r;
	}

	public Transform GetChild(int index)
	{
		List<Transform> l = GetChildList();
		return index < l.Count ? l[index] : null;
	}

	public void AddChild(Transform trans)
	{
		if (trans == null) return;
		trans.parent = transform;
		Reposition();
	}

	public void Reposition()
	{
		List<Transform> l = GetChildList();
		for (int i = 0; i < l.Count; i++)
		{
			int line = maxPerLine > 0 ? i / maxPerLine : 0, cell = maxPerLine > 0 ? i % maxPerLine : i;
			l[i].localPosition = new Vector3(cell * cellWidth, -line * cellHeight, l[i].localPosition.z);
		}
	}
}

// Nothing is drawn, so there is no scrolled content to move.
public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { }
	public void SetDragAmount(float x, float y, bool updateScrollbars) { }
}

// A tween runs from its start (after delay) for duration seconds in real time (as NGUI tweens ignore
// timeScale), samples its value on each Update, and when done disables itself and calls onFinished.
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, BounceIn }
	public Method method;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float mFactor, mStartTime, mLast;
	bool mStarted, mForward = true;

	protected abstract void OnUpdate(float factor);

	public void Play(bool forward)
	{
		mForward = forward;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = mForward ? 0f : 1f;
		Sample();
	}

	internal void Restart()
	{
		mStarted = false;
		mFactor = 0f;
		mForward = true;
		enabled = true;
	}

	void Update()
	{
		float now = RealTime.time;
		if (!mStarted)
		{
			mStarted = true;
			mStartTime = now + delay;
			mLast = now;
		}
		if (now < mStartTime) { mLast = now; return; }
		float step = duration > 0f ? (now - Mathf.Max(mLast, mStartTime)) / duration : 1f;
		mLast = now;
		mFactor = Mathf.Clamp01(mFactor + (mForward ? step : -step));
		Sample();
		if (mForward ? mFactor >= 1f : mFactor <= 0f)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	void Sample()
	{
		float f = mFactor;
		if (method == Method.BounceIn) f = 1f - Bounce(1f - f);
		OnUpdate(f);
	}

	static float Bounce(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void OnUpdate(float f) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void OnUpdate(float f) { transform.localScale = from + (to - from) * f; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale ts = go.GetComponent<TweenScale>();
		if (ts == null) ts = go.AddComponent<TweenScale>();
		ts.from = go.transform.localScale;
		ts.to = scale;
		ts.duration = duration;
		ts.Restart();
		return ts;
	}
}

// Calls the target's method of that name (public or not, base classes included), with no arguments.
public class EventDelegate
{
	MonoBehaviour mTarget;
	string mMethodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	public bool Execute()
	{
		if (mTarget == null) return false;
		for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m != null) { m.Invoke(mTarget, null); return true; }
		}
		return false;
	}

	// Appends the delegate unless the list already holds one for the same target and method.
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		foreach (EventDelegate d in list) if (d.mTarget == ev.mTarget && d.mMethodName == ev.mMethodName) return;
		list.Add(ev);
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) if (d != null) d.Execute();
	}
}

// The event camera. Notify sends an event message (OnClick, OnPress...) to an active object; the camera
// that sees the object becomes currentCamera while it runs.
public class UICamera : MonoBehaviour
{
	internal static readonly List<UICamera> list = new List<UICamera>();
	public static Camera currentCamera;
	public static Vector2 lastTouchPosition;

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		currentCamera = NGUITools.FindCameraForLayer(go.layer);
		if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
		else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}

public static class NGUITools
{
	// An event camera that draws this layer, else the main camera, else any event camera or camera.
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (UICamera u in UICamera.list)
		{
			Camera c = u != null ? u.GetComponent<Camera>() : null;
			if (c != null && (c.cullingMask & mask) != 0) return c;
		}
		Camera main = Camera.main;
		if (main != null) return main;
		foreach (UICamera u in UICamera.list)
		{
			Camera c = u != null ? u.GetComponent<Camera>() : null;
			if (c != null) return c;
		}
		return (Camera)UnityEngine.Object.FindObjectOfType(typeof(Camera));
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	// Taken out of its parent at once, destroyed at the end of the frame.
	public static void Destroy(UnityEngine.Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		UnityEngine.Object.Destroy(obj);
	}
}

public class RealTime : MonoBehaviour
{
	public static float time { get { return Time.realtimeSinceStartup; } }
}

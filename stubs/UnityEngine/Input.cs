// Stand-in for UnityEngine.Time, Input (keys and touches the host sets for the next frame), Touch, TouchPhase,
// KeyCode, Screen, SleepTimeout and Camera (orthographic projection maths around the camera's position).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeD, realtimeD;
		static float m_TimeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledDeltaTime { get; private set; }
		public static float fixedDeltaTime = 0.02f;
		public static float time { get { return (float)timeD; } }
		public static float unscaledTime { get { return (float)realtimeD; } }
		public static float realtimeSinceStartup { get { return (float)realtimeD; } }
		public static int frameCount { get { return (int)Engine.frame; } }
		public static float timeScale { get { return m_TimeScale; } set { m_TimeScale = value < 0 ? 0 : value; } }

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * m_TimeScale;
			timeD += deltaTime;
			realtimeD += dt;
		}

		internal static void Reset() { timeD = 0; realtimeD = 0; deltaTime = 0; unscaledDeltaTime = 0; m_TimeScale = 1f; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Home = 278, End = 279,
		Menu = 319, Mouse0 = 323, Mouse1 = 324
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>();
		internal static Touch[] pendingTouches = new Touch[0];
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static Touch[] touches = new Touch[0];

		internal static void BeginFrame()
		{
			keys.Clear(); keys.UnionWith(pendingKeys); pendingKeys.Clear();
			touches = pendingTouches; pendingTouches = new Touch[0];
		}
		internal static void EndFrame() { keys.Clear(); touches = new Touch[0]; }
		internal static void Reset() { pendingKeys.Clear(); pendingTouches = new Touch[0]; EndFrame(); }

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Touch[] GetTouchesCopy() { return (Touch[])touches.Clone(); }

		// The mouse follows the first touch.
		public static Vector3 mousePosition { get { return touches.Length > 0 ? (Vector3)touches[0].position : Vector3.zero; } }
		public static bool GetMouseButton(int button) { return button == 0 && touches.Length > 0 && touches[0].phase != TouchPhase.Ended; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Ended; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static bool fullScreen { get; set; } = true;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
		internal static void Reset() { width = 1280; height = 720; sleepTimeout = SleepTimeout.SystemSetting; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	// Orthographic only: the view spans 2*orthographicSize in height and aspect times that in width,
	// centred on the camera's position; screen pixels are Screen.width x Screen.height.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public bool orthographic = true;
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		float m_Aspect = -1;

		public float aspect
		{
			get { return m_Aspect > 0 ? m_Aspect : (float)Screen.width / Screen.height; }
			set { m_Aspect = value; }
		}
		public void ResetAspect() { m_Aspect = -1; }

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
				{
					if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public static Camera current { get { return main; } }

		float HalfW { get { return orthographicSize * aspect; } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / (2 * HalfW) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (v.x - 0.5f) * 2 * HalfW, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			return new Ray(o, new Vector3(0, 0, 1));
		}
		public Ray ViewportPointToRay(Vector3 v) { return ScreenPointToRay(ViewportToScreenPoint(v)); }
	}
}

// Stand-in for UnityEngine.Time, Input (keys and touches the host sets for the next frame), Touch, TouchPhase,
// KeyCode, Screen, SleepTimeout and Camera (orthographic projection maths around the camera's position).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeD, realtimeD;
		static float m_TimeScale = 1f;
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Equals deltaTime in this stub, unlike Unity, which smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get { return (float)realtimeD; } }
		public static float timeScale { get { return m_TimeScale; } set { m_TimeScale = value < 0 ? 0 : value; } }

		internal static void Advance(float dt)
		{
			deltaTime = dt * m_TimeScale;
			timeD += deltaTime;
			realtimeD += dt;
		}

		internal static void Reset() { timeD = 0; realtimeD = 0; deltaTime = 0; m_TimeScale = 1f; }
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { Escape = 27, Home = 278, Menu = 319 }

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
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280x720 until SetResolution is called, unlike Unity, which reports the real
		/// display or window size.
		/// </summary>
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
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
		public float nearClipPlane = 0.3f;
		public int cullingMask = -1;

		/// <summary>
		/// Always the screen's ratio and read-only here, while Unity's camera.aspect can also be
		/// set.
		/// </summary>
		public float aspect { get { return (float)Screen.width / Screen.height; } }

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
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			// The ray always points along +z from the near plane, whatever the camera's rotation,
			// unlike Unity, which uses the camera's forward direction.
			return new Ray(o, new Vector3(0, 0, 1));
		}
	}
}

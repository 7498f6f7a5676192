// Stand-in for the engine's state-only components and assets: Animator, Animation, AudioSource, AudioClip,
// ParticleSystem, Renderer, SpriteRenderer, Material, Texture, Texture2D, Sprite, Font, GUIElement, GUIText,
// GUITexture. Nothing is drawn, heard or animated; each keeps the state the game sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly HashSet<string> triggers = new HashSet<string>();
		public float speed = 1f;
		public string state = "";          // the state last played
		public int playCount;              // how many times Play was called
		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { state = stateName; playCount++; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
		public void SetTrigger(string name) { triggers.Add(name); }
		public void ResetTrigger(string name) { triggers.Remove(name); }
		public bool IsTriggerSet(string name) { return triggers.Contains(name); }
		public void Rebind() { bools.Clear(); floats.Clear(); triggers.Clear(); state = ""; }
	}

	// A clip "plays" for no time: isPlaying is false again once Play has returned.
	public class Animation : Behaviour
	{
		public string clip = "";
		public int playCount;
		public bool isPlaying { get { return false; } }
		public bool Play() { playCount++; return true; }
		public bool Play(string animation) { clip = animation; playCount++; return true; }
		public void Stop() { }
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute, loop, playOnAwake = true;
		public AudioClip clip;
		public AudioClip lastOneShot;
		public int oneShots;
		bool m_Playing, m_Paused;
		public bool isPlaying { get { return m_Playing && !m_Paused; } }
		public void Play() { m_Playing = true; m_Paused = false; }
		public void Stop() { m_Playing = false; m_Paused = false; }
		public void Pause() { m_Paused = true; }
		public void UnPause() { m_Paused = false; }
		public void PlayOneShot(AudioClip c) { lastOneShot = c; oneShots++; }
		public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }
		public float time { get; private set; }
		public bool loop = true;
		public void Play() { Play(true); }
		public void Play(bool withChildren) { isPlaying = true; }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void Clear() { time = 0; }
		public void Simulate(float t) { Simulate(t, true, true); }
		public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
		public void Simulate(float t, bool withChildren, bool restart) { time = restart ? t : time + t; isPlaying = false; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object { }
	public class Font : Object { }
	public class Shader : Object
	{
		public static Shader Find(string name) { Shader s = new Shader(); s.name = name; return s; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = Vector2.one;
		public Shader shader;
		public Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader;
			mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale;
			foreach (var kv in source.floats) floats[kv.Key] = kv.Value;
		}
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
		public bool HasProperty(string name) { return true; }
	}

	// material is the renderer's own copy (made on first use, as the engine does); sharedMaterial is not copied.
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		Material m_Shared, m_Own;
		public Material sharedMaterial { get { return m_Own ?? m_Shared; } set { m_Shared = value; m_Own = null; } }
		public Material material
		{
			get
			{
				if (m_Own == null) { m_Own = m_Shared != null ? new Material(m_Shared) : new Material(); if (m_Shared != null) m_Own.name = m_Shared.name + " (Instance)"; }
				return m_Own;
			}
			set { m_Own = value; }
		}
		internal override void AfterCopy() { if (m_Own != null) { m_Shared = m_Own; m_Own = null; } }
		public bool isVisible { get { return enabled; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		public Color color = Color.white;
		public int fontSize;
		public Font font;
		internal override void AfterCopy() { material = new Material(material); }
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = Color.white;
	}
}

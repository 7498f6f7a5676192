// Stand-in for the engine's state-only components and assets: Animator, Animation, AudioSource, AudioClip,
// ParticleSystem, Renderer, SpriteRenderer, Material, Texture, Texture2D, Sprite, Font, GUIElement, GUIText,
// GUITexture. Nothing is drawn, heard or animated; each keeps the state the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;
		public void Play(string stateName) { }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void Rebind() { bools.Clear(); }
	}

	// A clip "plays" for no time: isPlaying is false again once Play has returned.
	public class Animation : Behaviour
	{
		public bool isPlaying { get { return false; } }
		public bool Play() { return true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public void Play() { }
		public void Stop() { }
		public void Pause() { }
		public void PlayOneShot(AudioClip c) { }
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
		public void Simulate(float t, bool withChildren, bool restart) { }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Sprite : Object { }
	public class Font : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
		}
		public void SetFloat(string name, float value) { }
	}

	// material is the renderer's own copy, made on first use as the engine does (a copy made by Instantiate starts
	// from the original's).
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		Material m_Shared, m_Own;
		public Material material
		{
			get
			{
				if (m_Own == null) { m_Own = m_Shared != null ? new Material(m_Shared) : new Material(); if (m_Shared != null) m_Own.name = m_Shared.name + " (Instance)"; }
				return m_Own;
			}
		}
		internal override void AfterCopy() { if (m_Own != null) { m_Shared = m_Own; m_Own = null; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		internal override void AfterCopy() { material = new Material(material); }
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
	}
}

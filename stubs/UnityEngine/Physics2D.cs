// Stand-in for the engine's physics as the game uses it: Collider/BoxCollider (3D, state only), Collider2D,
// BoxCollider2D, CircleCollider2D (world shapes with offset and scale), Rigidbody2D, and Physics2D
// (OverlapCircle, the layer collision matrix, and OnTriggerEnter2D when a trigger starts to overlap).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	// Shapes are taken in world space (offset and lossy scale counted; rotation ignored): a box as centre and
	// half extents, a circle as centre and radius.
	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		internal Vector2 centre, extent;   // world centre; half extents (box) or radius in extent.x (circle)
		internal abstract bool IsCircle { get; }

		internal void Measure()
		{
			Vector3 s = transform.lossyScale, p = transform.position;
			centre = new Vector2(p.x + offset.x * s.x, p.y + offset.y * s.y);
			BoxCollider2D b = this as BoxCollider2D;
			if (b != null) extent = new Vector2(Math.Abs(b.size.x * s.x) / 2, Math.Abs(b.size.y * s.y) / 2);
			else extent = new Vector2(((CircleCollider2D)this).radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)), 0);
		}

		// Distance from a point to the measured shape (0 inside).
		internal float Distance(Vector2 p)
		{
			if (IsCircle) return Math.Max((p - centre).magnitude - extent.x, 0);
			float dx = Math.Max(Math.Abs(p.x - centre.x) - extent.x, 0), dy = Math.Max(Math.Abs(p.y - centre.y) - extent.y, 0);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		internal bool Overlaps(Collider2D o)
		{
			if (IsCircle) return o.Distance(centre) <= extent.x;
			if (o.IsCircle) return Distance(o.centre) <= o.extent.x;
			return Math.Abs(centre.x - o.centre.x) <= extent.x + o.extent.x && Math.Abs(centre.y - o.centre.y) <= extent.y + o.extent.y;
		}

		internal bool Live { get { return enabled && gameObject != null && !destroyed && gameObject.activeInHierarchy && !gameObject.IsPrefabPart; } }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override bool IsCircle { get { return false; } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override bool IsCircle { get { return true; } }
	}

	// AddForce moves the body straight away (force taken as an impulse on a unit mass, over one step).
	public class Rigidbody2D : Component
	{
		public float mass = 1f;
		public void AddForce(Vector2 force)
		{
			Vector2 dv = force / (mass > 0 ? mass : 1f) * 0.02f;
			transform.position = transform.position + (Vector3)(dv * 0.02f);
		}
	}

	public static class Physics2D
	{
		static readonly bool[,] ignored = new bool[32, 32];
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }
		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			if (layer1 < 0 || layer1 > 31 || layer2 < 0 || layer2 > 31) { EngineHost.Print("IgnoreLayerCollision: layer numbers must be between 0 and 31."); return; }
			ignored[layer1, layer2] = ignored[layer2, layer1] = ignore;
		}

		internal static readonly List<Collider2D> colliders = new List<Collider2D>();   // every 2D collider made

		static List<Collider2D> Colliders()
		{
			colliders.RemoveAll(c => c.destroyed);
			return colliders.FindAll(c => c.Live);
		}

		// The nearest enabled collider of an active object on a layer of the mask that touches the circle.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = -1)
		{
			Collider2D best = null; float bestD = float.MaxValue;
			foreach (Collider2D c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				c.Measure();
				if (c.Distance(point) > radius) continue;
				float d = (c.centre - point).magnitude;
				if (d < bestD) { best = c; bestD = d; }
			}
			return best;
		}

		// After FixedUpdate: OnTriggerEnter2D to both sides of each pair that began to overlap.
		internal static void StepTriggers()
		{
			List<Collider2D> all = Colliders();
			foreach (Collider2D c in all) c.Measure();
			var now = new HashSet<(Collider2D, Collider2D)>();
			var entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					if (a.gameObject == b.gameObject || ignored[a.gameObject.layer, b.gameObject.layer]) continue;
					if (!a.Overlaps(b)) continue;
					var key = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
					now.Add(key);
					if (!touching.Contains(key)) entered.Add((a, b));
				}
			touching.Clear();
			touching.UnionWith(now);
			foreach (var p in entered)
			{
				if (p.Item1.Live && p.Item2.Live) Send(p.Item1, p.Item2);
				if (p.Item1.Live && p.Item2.Live) Send(p.Item2, p.Item1);
			}
		}

		static void Send(Collider2D to, Collider2D other)
		{
			foreach (Component c in to.gameObject.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || !b.awoken || b.destroyed) continue; // disabled scripts get trigger messages too
				foreach (MethodInfo m in Engine.FindMethods(b.GetType(), "OnTriggerEnter2D"))
					if (m.GetParameters().Length == 1) { Engine.Call(b, m, new object[] { other }); break; }
			}
		}

		internal static void Reset() { Array.Clear(ignored, 0, ignored.Length); touching.Clear(); colliders.Clear(); }
	}
}

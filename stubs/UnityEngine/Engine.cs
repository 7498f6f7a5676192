// Stand-in for the engine's player loop (internal): the objects of the scene, the life-cycle callbacks in the
// engine's order, coroutines, Invoke, SendMessage, Destroy at the end of the frame, and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal enum Wait { Frame, Seconds, Fixed, EndOfFrame, Async, Inner }
		internal enum Phase { Outside, Start, Fixed, Triggers, Update, Coroutines, Invokes, EndOfFrame, Destroy, Load }

		class Invocation { public MonoBehaviour owner; public string name; public double due; public long readyFrame; public bool done; }
		struct Doomed { public Object obj; public double due; }

		internal static long frame;
		internal static Phase phase = Phase.Outside;
		internal static bool hold;
		internal static string pendingLevel;
		internal static AsyncOperation pendingOp;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Doomed> doomed = new List<Doomed>();
		const BindingFlags DeclaredInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static void AddBehaviour(MonoBehaviour b)
		{
			behaviours.Add(b);
			Type t = b.GetType();
			if (!callbackCache.TryGetValue(t, out b.callbacks))
				callbackCache[t] = b.callbacks = new Callbacks { fixedUpdate = FindCallback(t, "FixedUpdate"), update = FindCallback(t, "Update") };
		}

		// Objects in the scene (not prefab parts, not destroyed), in creation order.
		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				if (!go.destroyed && !go.IsPrefabPart) yield return go;
			}
		}

		// ---- methods by name ----

		internal static MethodInfo[] FindMethods(Type type, string name)
		{
			MethodInfo[] r;
			var key = (type, name);
			if (methodCache.TryGetValue(key, out r)) return r;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(DeclaredInstance))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
						&& !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
			r = list.ToArray();
			methodCache[key] = r;
			return r;
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo[] ms = FindMethods(type, name);
			return ms.Length > 0 ? ms[0] : null;
		}

		static MethodInfo FindCallback(Type type, string name)
		{
			foreach (MethodInfo m in FindMethods(type, name)) if (m.GetParameters().Length == 0) return m;
			return null;
		}

		// The argument converted as reflection's default binder would (an int reaches a float parameter).
		internal static object Convert(object value, Type to)
		{
			if (value == null) return to.IsValueType ? Activator.CreateInstance(to) : null;
			if (to.IsInstanceOfType(value)) return value;
			try
			{
				if (to.IsEnum) return Enum.ToObject(to, value);
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(to)) return System.Convert.ChangeType(value, to);
			}
			catch (Exception) { }
			return value;
		}

		// Calls a script method; an exception in it is printed and the frame goes on, as the engine does.
		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException ex) { Report(ex.InnerException ?? ex); }
			catch (Exception ex) { Report(ex); }
			return null;
		}

		// Prints an exception as the engine logs it: type, message, and the script frames of its stack.
		internal static void Report(Exception ex)
		{
			var sb = new System.Text.StringBuilder(ex.GetType().FullName + ": " + ex.Message);
			foreach (string line in (ex.StackTrace ?? "").Split('\n'))
				if (line.Trim().Length > 0 && !line.Contains(" System.Reflection.") && !line.Contains(" UnityEngine.Engine.")) sb.Append('\n').Append(line.TrimEnd());
			EngineHost.Print(sb.ToString());
		}

		static void Callback(MonoBehaviour b, string name)
		{
			MethodInfo m = FindCallback(b.GetType(), name);
			if (m != null) Call(b, m, null);
		}

		internal static void SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool any = false;
			if (go.activeInHierarchy && !go.IsPrefabPart)
				foreach (Component c in go.components.ToArray())
				{
					if (c.destroyed || !(c is MonoBehaviour)) continue;
					MethodInfo[] ms = FindMethods(c.GetType(), name);
					if (ms.Length == 0) continue;
					MethodInfo pick = null;
					foreach (MethodInfo m in ms)
					{
						ParameterInfo[] ps = m.GetParameters();
						if (hasValue && ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) { pick = m; break; }
						if (!hasValue && ps.Length == 0) { pick = m; break; }
					}
					if (pick == null) pick = ms[0];
					any = true;
					object[] args = pick.GetParameters().Length == 0 ? null : new[] { Convert(value, pick.GetParameters()[0].ParameterType) };
					Call(c, pick, args);
				}
			if (!any && options == SendMessageOptions.RequireReceiver)
				EngineHost.Print("SendMessage " + name + " has no receiver!");
		}

		// ---- life cycle ----

		// Brings a behaviour's Awake/OnEnable/OnDisable in line with its object's state.
		internal static void Sync(MonoBehaviour b)
		{
			if (b.destroyed || hold || b.gameObject == null) return;
			GameObject go = b.gameObject;
			bool active = go.activeInHierarchy && !go.IsPrefabPart;
			if (active && !b.awoken)
			{
				b.awoken = true;
				Callback(b, "Awake");
				if (b.destroyed) return;
				active = go.activeInHierarchy && !go.IsPrefabPart;
			}
			bool live = active && b.enabled;
			if (live && !b.live)
			{
				b.live = true;
				if (!b.started) startQueue.Add(b);
				Callback(b, "OnEnable");
			}
			else if (!live && b.live)
			{
				b.live = false;
				Callback(b, "OnDisable");
			}
			if (!active) StopCoroutines(b, null);
		}

		internal static void SyncTree(GameObject go)
		{
			if (hold || go.destroyed) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour) Sync((MonoBehaviour)c);
			foreach (Transform ch in go.transform.children.ToArray()) SyncTree(ch.gameObject);
		}

		static void RunStarts()
		{
			while (startQueue.Count > 0)
			{
				MonoBehaviour[] batch = startQueue.ToArray();
				startQueue.Clear();
				foreach (MonoBehaviour b in batch)
				{
					if (b.started || !b.live || b.destroyed) continue;
					b.started = true;
					MethodInfo m = FindCallback(b.GetType(), "Start");
					if (m == null) continue;
					IEnumerator e = Call(b, m, null) as IEnumerator;
					if (e != null && !b.destroyed) StartCoroutine(b, e, "Start");
				}
			}
		}

		// The per-frame callbacks of a script type, looked up once.
		internal sealed class Callbacks { public MethodInfo fixedUpdate, update; }
		static readonly Dictionary<Type, Callbacks> callbackCache = new Dictionary<Type, Callbacks>();

		static void CallAll(Func<Callbacks, MethodInfo> pick)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (!b.live || !b.started || b.destroyed) continue;
				MethodInfo m = pick(b.callbacks);
				if (m != null) Call(b, m, null);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = name };
			if (owner.gameObject == null || !owner.gameObject.activeInHierarchy || owner.gameObject.IsPrefabPart)
			{
				EngineHost.Print("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				c.finished = true;
				return c;
			}
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (!c.finished)
			{
				bool more;
				try { more = c.routine.MoveNext(); }
				catch (Exception ex) { Report(ex); Finish(c, false); return; }
				if (c.finished) return;
				if (!more) { Finish(c, true); return; }
				object y = c.routine.Current;
				if (y is IEnumerator) y = StartCoroutine(c.owner, (IEnumerator)y, null);
				if (c.finished) return;
				Coroutine inner = y as Coroutine;
				if (inner != null && inner.finished) continue;
				SetWait(c, y);
				return;
			}
		}

		static void SetWait(Coroutine c, object y)
		{
			long next = frame + 1;
			bool inFrame = phase != Phase.Outside;
			c.readyFrame = next;
			c.waitFor = null;
			if (y is WaitForSeconds) { c.wait = Wait.Seconds; c.readyTime = Time.timeD + ((WaitForSeconds)y).seconds; }
			else if (y is WaitForFixedUpdate) { c.wait = Wait.Fixed; if (inFrame && phase < Phase.Fixed) c.readyFrame = frame; }
			else if (y is WaitForEndOfFrame) { c.wait = Wait.EndOfFrame; if (inFrame && phase < Phase.EndOfFrame) c.readyFrame = frame; }
			else if (y is AsyncOperation) { c.wait = Wait.Async; c.waitFor = y; }
			else if (y is Coroutine) { c.wait = Wait.Inner; ((Coroutine)y).waiter = c; }
			else c.wait = Wait.Frame;
		}

		internal static void Finish(Coroutine c, bool completed)
		{
			if (c.finished) return;
			c.finished = true;
			coroutines.Remove(c);
			Coroutine w = c.waiter;
			c.waiter = null;
			if (completed && w != null && !w.finished && w.wait == Wait.Inner) Advance(w);
		}

		static void Resume(Func<Coroutine, bool> due)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.finished && c.readyFrame <= frame && due(c)) Advance(c);
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			for (int i = coroutines.Count - 1; i >= 0; i--)
			{
				if (i >= coroutines.Count) continue;
				Coroutine c = coroutines[i];
				if (c.owner == (object)owner && (name == null || c.methodName == name))
					Finish(c, false);
			}
		}

		// ---- Invoke ----

		internal static void Invoke(MonoBehaviour owner, string name, float time)
		{
			invokes.Add(new Invocation { owner = owner, name = name, due = Time.timeD + time, readyFrame = frame + 1 });
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed) { i.done = true; continue; }
				if (i.readyFrame > frame || Time.timeD + 1e-5 < i.due) continue;
				i.done = true;
				MethodInfo m = FindCallback(i.owner.GetType(), i.name);
				if (m == null) EngineHost.Print("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
				else Call(i.owner, m, null);
			}
			invokes.RemoveAll(i => i.done);
		}

		// ---- destruction ----

		internal static void QueueDestroy(Object obj, float t) { doomed.Add(new Doomed { obj = obj, due = Time.timeD + t }); }

		static void RunDestroys()
		{
			for (int i = 0; i < doomed.Count; i++)
			{
				if (doomed[i].due > Time.timeD + 1e-5) continue;
				Object o = doomed[i].obj;
				doomed.RemoveAt(i);
				if (!o.destroyed) DestroyNow(o);
				i = -1; // OnDisable may have queued more
			}
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
		}

		internal static void RemoveRef<T>(List<T> list, T item) where T : class
		{
			int i = list.FindIndex(x => ReferenceEquals(x, item));
			if (i >= 0) list.RemoveAt(i);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour) Unhook((MonoBehaviour)c);
				foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
				if (go.destroyed) return;
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.AttachRaw(null);
				return;
			}
			Component comp = obj as Component;
			if (comp is Transform) { EngineHost.Print("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
			if (comp != null)
			{
				if (comp is MonoBehaviour) Unhook((MonoBehaviour)comp);
				comp.destroyed = true;
				if (comp.gameObject != null) RemoveRef(comp.gameObject.components, comp);
				return;
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Destroying a behaviour here runs OnDisable and stops its coroutines but never calls
		/// OnDestroy, unlike Unity, which also calls OnDestroy on a destroyed script that had been
		/// active.
		/// </summary>
		static void Unhook(MonoBehaviour b)
		{
			if (b.destroyed) return;
			if (b.live) { b.live = false; Callback(b, "OnDisable"); }
			StopCoroutines(b, null);
			b.destroyed = true;
		}

		// ---- frames and scenes ----

		internal static void LoadLevelNow(string name)
		{
			Phase was = phase;
			phase = Phase.Load;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep && !go.prefab) DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			Application.loadedLevelNameRaw = name;
			hold = true;
			// Unlike Unity, which loads a scene from its asset, the new objects come only from
			// EngineHost.SceneBuilder. With none set, the loaded scene holds only the objects kept
			// through the load.
			try { if (EngineHost.SceneBuilder != null) EngineHost.SceneBuilder(name); }
			catch (Exception ex) { Report(ex); }
			finally { hold = false; }
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.IsPrefabPart)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour) Sync((MonoBehaviour)c);
			EngineHost.Print("scene: " + name);
			phase = was;
		}

		/// <summary>
		/// Each step runs FixedUpdate, its WaitForFixedUpdate resumes and the trigger checks
		/// exactly once when timeScale is above zero. Unity runs them zero or more times a frame to
		/// keep pace with its fixed timestep. LateUpdate and OnGUI are never called in this stub,
		/// though Unity calls them each frame.
		/// </summary>
		internal static void Step(float dt)
		{
			frame++;
			Input.BeginFrame();
			Time.Advance(dt);
			phase = Phase.Start;
			RunStarts();
			if (Time.timeScale > 0)
			{
				phase = Phase.Fixed;
				CallAll(k => k.fixedUpdate);
				Resume(c => c.wait == Wait.Fixed);
				phase = Phase.Triggers;
				Physics2D.StepTriggers();
			}
			phase = Phase.Update;
			CallAll(k => k.update);
			phase = Phase.Coroutines;
			Resume(c => c.wait == Wait.Frame || (c.wait == Wait.Seconds && Time.timeD + 1e-5 >= c.readyTime)
				|| (c.wait == Wait.Async && ((AsyncOperation)c.waitFor).isDone));
			phase = Phase.Invokes;
			RunInvokes();
			phase = Phase.EndOfFrame;
			Resume(c => c.wait == Wait.EndOfFrame);
			phase = Phase.Destroy;
			RunDestroys();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				AsyncOperation op = pendingOp;
				pendingLevel = null; pendingOp = null;
				LoadLevelNow(level);
				if (op != null) op.done = true;
			}
			Input.EndFrame();
			phase = Phase.Outside;
		}

		// Destroys every object (OnDisable runs, as when the player quits), then forgets coroutines, invokes and
		// pending destroys or loads.
		internal static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); startQueue.Clear(); invokes.Clear(); doomed.Clear();
			pendingLevel = null; pendingOp = null; hold = false; frame = 0; phase = Phase.Outside;
		}
	}
}

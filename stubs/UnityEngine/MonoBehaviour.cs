// Stand-in for UnityEngine.MonoBehaviour and its coroutines: StartCoroutine (by IEnumerator or by method name),
// StopCoroutine (by method name), Invoke; YieldInstruction, WaitForSeconds, WaitForFixedUpdate,
// WaitForEndOfFrame, Coroutine, AsyncOperation.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Life-cycle state kept by the engine.
		internal bool awoken, live, started;
		internal Engine.Callbacks callbacks;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				EngineHost.Print("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new[] { Engine.Convert(value, m.GetParameters()[0].ParameterType) };
			IEnumerator e;
			try { e = (IEnumerator)m.Invoke(this, args); }
			catch (TargetInvocationException ex) { Engine.Report(ex.InnerException); return null; }
			return Engine.StartCoroutine(this, e, methodName);
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone { get { return done; } }
	}

	// A running coroutine: its owner, the routine, the name it was started by, and what it waits for.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool finished;
		internal Coroutine waiter;     // a coroutine that yielded this one
		internal Engine.Wait wait;     // what this one waits for
		internal double readyTime;
		internal long readyFrame;
		internal object waitFor;       // AsyncOperation or inner Coroutine
	}
}

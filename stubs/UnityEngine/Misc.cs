// Stand-in for UnityEngine.Debug, GUI (immediate-mode calls that draw nothing), Gizmos (state only), and
// AndroidJavaObject/AndroidJavaClass (no Android here: each call is printed and does nothing).
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print(message == null ? "Null" : message.ToString()); }
	}

	// Nothing is drawn and nothing is pressed.
	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; EngineHost.Print("AndroidJavaObject " + className); }
		public void Call(string methodName, params object[] args) { EngineHost.Print("AndroidJava call " + className + "." + methodName); }
		// A static field of a Java class: another (inert) Java object, or the type's default.
		public T GetStatic<T>(string fieldName)
		{
			EngineHost.Print("AndroidJava get " + className + "." + fieldName);
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

// A plain stand-in for the Unity engine, not Unity.
using System.Collections;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero => new();
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(float f, Vector3 v) => new(f * v.x, f * v.y, f * v.z);
		public static Vector3 operator *(Vector3 v, float f) => f * v;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + t * (b - a);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public record struct Vector2(float x, float y) {
		public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
	}

	public record struct Color(float r, float g, float b, float a) {
		public static Color white => new(1, 1, 1, 1);
		public static Color green => new(0, 1, 0, 1);
		public static Color yellow => new(1, 0.92f, 0.016f, 1);
		public static Color red => new(1, 0, 0, 1);
	}

	public class GameObject {
		public string name;
		public Transform transform;
		internal List<Component> components = new();
		internal List<IEnumerator> routines = new();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls each component's method of that name, found on its class or a base class.
		public void SendMessage(string methodName) {
			foreach (Component component in components) {
				Type type = component.GetType();
				MethodInfo method;
				while ((method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) == null && (type = type.BaseType) != null) { }
				if (method?.Invoke(component, null) is IEnumerator routine) routines.Add(routine);
			}
			// Coroutines advance only when Update is sent here, unlike Unity, which resumes them
			// each frame on its own.
			if (methodName == "Update") routines.RemoveAll(routine => !Resume(routine));
		}

		// Runs a coroutine, after each Update, to its next yield, unless what it waits on still runs.
		static bool Resume(IEnumerator routine) => routine.Current is IEnumerator inner && Resume(inner)
			|| routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0 || routine.MoveNext();
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() where T : Component
			=> GetComponent<T>() ?? transform.children.Select(child => child.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale = new(1, 1, 1);
		internal List<Transform> children = new();
		/// <summary>
		/// Setting a parent only appends to the new parent's children and links no positions. Unity
		/// also removes the child from its old parent and accepts null.
		/// </summary>
		public Transform parent { get; set => (field = value).children.Add(this); }
	}

	public class MonoBehaviour : Component { }

	public class Light : Component {
		public Color color;
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new();
	}

	public class AudioSource : Component {
		public void Play() => Console.WriteLine($"{gameObject.name}: its sound plays");
	}

	public class BoxCollider : Component {
		public Vector3 center;
	}

	public record WaitForSeconds(float seconds) {
		public float seconds = seconds;
	}

	public static class Time {
		/// <summary>
		/// This field is writable here, while Unity's deltaTime is read-only.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application {
		/// <summary>
		/// This only prints the name, unlike Unity, which loads that level.
		/// </summary>
		public static void LoadLevel(string name) => Console.WriteLine($"Would load level {name}");
	}

	public static class Gizmos {
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"Gizmo line {color}: {from} to {to}");
	}
}

// Stand-in for the Unity engine, not Unity: only the members these scripts call, and the host's part
// that runs a scene (object life cycle, frame steps, messages). It renders and simulates nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => this == o as Object;
		public override int GetHashCode() => base.GetHashCode();
		public static Object FindObjectOfType(Type t) => GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).FirstOrDefault(t.IsInstanceOfType);
		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).persistent = true;
		/// <summary>
		/// Destroys only this object, at once: children stay and a Component fails the cast, while
		/// Unity destroys at frame end, with children, and can remove one component.
		/// </summary>
		public static void Destroy(Object o) {
			var g = (GameObject)o;
			g.SetActive(false);
			GameObject.all.Remove(g);
			g.destroyed = true;
			g.comps.ForEach(c => c.destroyed = true);
		}
		/// <summary>
		/// The clone gets a new Transform at the origin and no children, whereas Unity copies
		/// position, rotation and the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate(GameObject original) {
			var g = new GameObject(original.name + "(Clone)");
			foreach (var c in original.comps) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				if (k is MonoBehaviour m) m.awoke = m.started = false;
				g.comps.Add(k);
			}
			foreach (var m in g.comps.OfType<MonoBehaviour>().ToList()) m.Wake();
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour {
		internal bool awoke, started;
		internal void Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		internal void Wake() {
			if (!awoke) { awoke = true; Call("Awake"); }
			if (gameObject.activeSelf && !destroyed) Call("OnEnable");
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> comps = new List<Component>();
		internal bool persistent;
		public Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			comps.Add(c);
			if (activeSelf) (c as MonoBehaviour)?.Wake();
			return c;
		}
		/// <summary>
		/// The Transform is not in comps, so GetComponent&lt;Transform&gt;() gives null here,
		/// unlike Unity.
		/// </summary>
		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only this object's components get OnEnable or OnDisable here; Unity also notifies those
		/// of active children.
		/// </summary>
		public void SetActive(bool value) {
			if (value == activeSelf) return;
			activeSelf = value;
			foreach (var m in comps.OfType<MonoBehaviour>().ToList())
				if (value) m.Wake(); else m.Call("OnDisable");
		}
		public void SendMessage(string method, object value) {
			if (activeInHierarchy)
				foreach (var m in comps.OfType<MonoBehaviour>().ToList()) m.Call(method, value);
		}
	}

	public class Transform : Component {
		/// <summary>
		/// Position ignores the parent here; in Unity a child moves with its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		List<Transform> children = new List<Transform>();
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void SetParent(Transform p) {
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}
	}
	public class Collider : Component { }
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}
	public class Collision {
		public Vector3 relativeVelocity;
		public GameObject gameObject;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}
	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			var q = System.Numerics.Quaternion.Slerp(new(a.x, a.y, a.z, a.w), new(b.x, b.y, b.z, b.w), Math.Clamp(t, 0, 1));
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}
	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only, whereas Unity writes prefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}
	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
	// The device's vibration motor: here it only counts.
	public static class Handheld {
		public static int vibrations;
		public static void Vibrate() => vibrations++;
	}

	// The host's part: frames and scene loads.
	public static class Host {
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			var live = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToList();
			foreach (var m in live)
				if (!m.started && m.gameObject.activeInHierarchy) { m.started = true; m.Call("Start"); }
			foreach (var m in live)
				if (m.started && m.gameObject.activeInHierarchy) m.Call("Update");
		}
		// Destroys what the scenes made; persistent objects stay unless the whole game ends.
		public static void Unload(bool all = false) {
			foreach (var g in GameObject.all.ToList())
				if (all || !g.persistent) Object.Destroy(g);
		}
	}
}
namespace UnityEngine.UI {
	public class Image : Component {
		public float fillAmount = 1;
	}
}
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }

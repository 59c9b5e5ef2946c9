// Stand-in for the Unity engine's player loop and scene, written for this project: not Unity's code.
// The start in host/ builds scenes through sceneBuilder and runs frames; there is no rendering, no
// audio output and no real physics: colliders are spheres that only raise triggers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Action<int> sceneBuilder;
		public static int frameCount;
		internal static float time;
		internal static bool building;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float at;
			public float rate;
		}

		/// <summary>
		/// Takes an object and its children out of the scene: a prefab gets no updates, is not found
		/// and is not destroyed by a load.
		/// </summary>
		public static GameObject Prefab(GameObject root) {
			foreach (GameObject g in root.Hierarchy()) {
				objects.Remove(g);
				g.inScene = false;
			}
			return root;
		}

		/// <summary>
		/// Destroys every scene object that DontDestroyOnLoad doesn't keep, builds the scene, then
		/// wakes it.
		/// </summary>
		public static void LoadScene(int index) {
			foreach (GameObject g in objects.ToArray()) {
				Transform top = g.transform;
				while (top.parent != null) {
					top = top.parent;
				}
				if (!top.gameObject.kept) {
					Kill(g);
				}
			}
			building = true;
			try {
				sceneBuilder(index);
			} finally {
				building = false;
			}
			foreach (GameObject g in objects.ToArray()) {
				if (g.transform.parent == null) {
					Wake(g, false);
				}
			}
		}

		/// <summary>
		/// One frame: Start, FixedUpdate, triggers, Update, due invokes, OnGUI, then the destroys and a
		/// pending load.
		/// </summary>
		public static void Frame() {
			time += Time.deltaTime;
			frameCount++;
			foreach (MonoBehaviour b in Live()) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			Each("FixedUpdate");
			Triggers();
			Each("Update");
			foreach (Invocation i in invokes.ToArray()) {
				if (i.at <= time && invokes.Contains(i)) {
					if (i.rate > 0f && !i.target.destroyed) {
						i.at += i.rate;
					} else {
						invokes.Remove(i);
					}
					if (!i.target.destroyed) {
						Call(i.target, i.method);
					}
				}
			}
			Each("OnGUI");
			foreach (KeyValuePair<Object, float> d in doomed.ToArray()) {
				if (d.Value <= time) {
					doomed.Remove(d);
					Kill(d.Key);
				}
			}
			if (Application.isLoadingLevel) {
				LoadScene(Application.level);
				Application.isLoadingLevel = false;
			}
			Input.anyKeyDown = false;
			GUI.click = null;
		}

		/// <summary>
		/// Sends a message to every script in the scene (OnApplicationPause, OnApplicationQuit).
		/// </summary>
		public static void Broadcast(string method, object value) {
			foreach (MonoBehaviour b in Live()) {
				Call(b, method, value);
			}
		}

		static IEnumerable<MonoBehaviour> Live() {
			return objects.ToArray().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray())
				.Where(b => b.enabled);
		}

		static void Each(string method) {
			foreach (MonoBehaviour b in Live()) {
				if (b.started) {
					Call(b, method);
				}
			}
		}

		/// <summary>
		/// OnTriggerEnter goes to both objects when a collider whose object has a Rigidbody starts to
		/// overlap another.
		/// </summary>
		static void Triggers() {
			List<Collider> all = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in all) {
				if (a.GetComponent<Rigidbody>() == null) {
					continue;
				}
				foreach (Collider b in all) {
					if (a != b && !now.Contains((b, a)) && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius) {
						now.Add((a, b));
					}
				}
			}
			foreach ((Collider a, Collider b) in now) {
				if (!touching.Contains((a, b)) && !touching.Contains((b, a))) {
					a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
					b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
				}
			}
			touching = now;
		}

		internal static void Wake(GameObject root, bool enable) {
			foreach (GameObject g in root.Hierarchy()) {
				if (g.activeInHierarchy) {
					foreach (Component c in g.components.ToArray()) {
						Wake(c, enable);
					}
				}
			}
		}

		/// <summary>
		/// Awake once, then OnEnable; nothing while a scene is being built.
		/// </summary>
		internal static void Wake(Component c, bool enable) {
			if (building) {
				return;
			}
			bool fresh = !c.awoken;
			c.awoken = true;
			if (fresh) {
				Call(c, "Awake");
			}
			if ((fresh || enable) && c is Behaviour b && b.enabled) {
				Call(c, "OnEnable");
			}
		}

		static void Kill(Object o) {
			GameObject g = (GameObject)o;
			if (g.transform.mParent != null) {
				g.transform.mParent.children.Remove(g.transform);
			}
			foreach (GameObject d in g.Hierarchy()) {
				d.destroyed = true;
				d.inScene = false;
				d.components.ForEach(c => c.destroyed = true);
				objects.Remove(d);
			}
		}

		/// <summary>
		/// Calls a script's method by name, private too, as the engine does: with the value when it
		/// takes one parameter.
		/// </summary>
		internal static void Call(Component c, string name, object value = null) {
			if (!methods.TryGetValue((c.GetType(), name), out MethodInfo m)) {
				for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				}
				methods[(c.GetType(), name)] = m;
			}
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null);
		}
	}

	public static class Time {
		public static float deltaTime = 1f / 60f;
		public static float fixedDeltaTime = 1f / 60f;
	}

	/// <summary>
	/// Fed by the host: the keys held, and whether a key went down this frame.
	/// </summary>
	public static class Input {
		public static bool anyKeyDown;
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) {
			return held.Contains(key);
		}
	}

	public static class GUI {
		/// <summary>
		/// The host's mouse click for this frame, if any.
		/// </summary>
		public static Vector2? click;

		public static bool Button(Rect position, string text) {
			return click.HasValue && position.Contains(click.Value);
		}
	}

	public static class Application {
		public static int targetFrameRate;
		public static bool isLoadingLevel;
		internal static int level;
		public static string streamingAssetsPath = System.IO.Path.Combine(Environment.CurrentDirectory, "StreamingAssets");

		/// <summary>
		/// The load runs at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) {
			level = index;
			isLoadingLevel = true;
		}

		public static void OpenURL(string url) {
			Debug.Log("OpenURL " + url);
		}
	}

	public static class QualitySettings {
		public static int vSyncCount;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {
		}
	}

	/// <summary>
	/// Holds what the host registered at each path.
	/// </summary>
	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Register(string path, Object asset) {
			assets[path] = asset;
		}

		public static Object Load(string path) {
			assets.TryGetValue(path, out Object asset);
			return asset;
		}

		public static Object Load(string path, Type systemTypeInstance) {
			Object asset = Load(path);
			return asset is GameObject g && systemTypeInstance != typeof(GameObject) ? g.components.FirstOrDefault(systemTypeInstance.IsInstanceOfType) : asset;
		}
	}
}

// Stand-in for the Unity engine (UnityEngine.GameObject), written for this project: not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept;
		internal bool inScene;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			inScene = true;
			Engine.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating wakes what has not woken yet and sends OnEnable.
		/// </summary>
		public void SetActive(bool value) {
			if (active != value) {
				active = value;
				if (value && inScene) {
					Engine.Wake(this, true);
				}
			}
		}

		public T AddComponent<T>() where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			if (inScene && activeInHierarchy) {
				Engine.Wake(c, false);
			}
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			return Hierarchy().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		/// <summary>
		/// Calls the named method, private too, on every script of the object: with the value when it
		/// takes one parameter, else with none. An object without it is no error.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) {
				Engine.Call(b, methodName, value);
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		internal List<GameObject> Hierarchy() {
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.children) {
				all.AddRange(child.gameObject.Hierarchy());
			}
			return all;
		}
	}
}

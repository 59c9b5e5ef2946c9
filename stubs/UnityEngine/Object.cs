// Stand-in for the Unity engine (UnityEngine.Object), written for this project: not Unity's code.
// A destroyed object compares equal to null; Instantiate copies a whole hierarchy into the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return o != null;
		}

		public static Object Instantiate(Object original) {
			Transform t = Root(original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		/// <summary>
		/// Copies the object's whole GameObject with its children and components; references that lead
		/// inside the copied hierarchy point at the copies. The copy goes into the scene and wakes.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject root = Root(original);
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			foreach (GameObject go in root.Hierarchy()) {
				map[go] = (Object)go.MemberwiseClone();
				foreach (Component c in go.components) {
					map[c] = (Object)c.MemberwiseClone();
				}
			}
			foreach (Object copy in map.Values) {
				for (Type t = copy.GetType(); t != typeof(object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(copy);
						if (value is Object o && map.TryGetValue(o, out Object mapped)) {
							f.SetValue(copy, mapped);
						} else if (value is IList list && value.GetType().IsGenericType) {
							IList copied = (IList)Activator.CreateInstance(value.GetType());
							foreach (object item in list) {
								copied.Add(item is Object io && map.TryGetValue(io, out Object im) ? im : item);
							}
							f.SetValue(copy, copied);
						}
					}
				}
				if (copy is Component k) {
					k.awoken = k.started = false;
				} else {
					GameObject g = (GameObject)copy;
					g.kept = false;
					g.inScene = true;
					Engine.objects.Add(g);
				}
			}
			GameObject top = (GameObject)map[root];
			top.transform.mParent = null;
			top.transform.localPosition = position;
			top.transform.localRotation = rotation;
			Engine.Wake(top, false);
			return map[original];
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		/// <summary>
		/// Takes effect at the end of the frame, or of the first frame after the delay.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Engine.doomed.Add(new KeyValuePair<Object, float>(obj, Engine.time + t));
		}

		public static void DontDestroyOnLoad(Object target) {
			Root(target).kept = true;
		}

		internal static GameObject Root(Object o) {
			return o as GameObject ?? ((Component)o).gameObject;
		}
	}
}

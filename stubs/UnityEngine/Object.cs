// Stand-in for the Unity engine's object model: not the engine, only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes at once, while Unity destroys at the end of the frame. Here a destroyed object
		/// is gone from lookups later in the same frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is Component c) {
				c.gameObject.components.Remove(c);
			} else if (obj is GameObject go) {
				SceneManager.objects.RemoveAll(o => o.transform.IsUnder(go.transform));
			}
		}

		// A copy of the original's object, with copies of its components, at the given pose.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Copies only the object's own components, and only shallowly. Unity also clones the
			// children and points references inside the copy at the copied parts.
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(src.name + "(Clone)") { tag = src.tag };
			copy.SetActive(src.activeSelf);
			copy.components.Clear();
			foreach (Component c in src.components) {
				copy.Attach(c.Copy());
			}
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component o ? copy.components[src.components.IndexOf(o)] : copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "GameObject") {
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name) { return SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			if (c is Transform) components.Remove(transform);
			Attach(c);
			return c;
		}

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is Transform t) transform = t;
		}

		// Calls the named method, private ones too, on each script of this object.
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) {
				b.Call(methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		// This object's components, then those of the active objects below it.
		public T[] GetComponentsInChildren<T>() {
			return SceneManager.objects.Where(o => o == gameObject || o.activeInHierarchy && o.transform.IsUnder(transform))
				.SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		bool started;
		IEnumerator routine;

		internal override Component Copy() {
			MonoBehaviour b = (MonoBehaviour)base.Copy();
			b.started = false;
			b.routine = null;
			return b;
		}

		// One frame: Start before the first Update; a Start coroutine resumes once a frame after.
		internal void Tick() {
			// A Start coroutine resumes every frame whatever it yields, and before Update. Unity
			// waits out what is yielded and resumes after Update.
			if (!started) {
				started = true;
				if (Call("Start", null) is IEnumerator e && e.MoveNext()) routine = e;
			} else if (routine != null && !routine.MoveNext()) {
				routine = null;
			}
			Call("Update", null);
		}

		internal object Call(string methodName, object value) {
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (m != null) return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			return null;
		}
	}
}

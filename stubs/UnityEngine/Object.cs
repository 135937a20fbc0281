// Stand-in for the Unity engine, not the engine itself: objects, components and the frame loop,
// with only what the game's scripts and the host's part (example/, tests/) call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// A GameObject is marked here and leaves the scene at the end of the frame.
		public static void Destroy(Object obj) {
			if(obj is GameObject go) {
				go.destroyed = true;
			} else if(obj is Component c) {
				c.gameObject.components.Remove(c);
			}
		}

		// Copies a GameObject with its components and their fields into the scene, as a prefab is
		// copied, then wakes the copies.
		public static Object Instantiate(Object original) {
			GameObject src = (GameObject)original;
			GameObject copy = new GameObject(src.name + "(Clone)");
			copy.transform.position = src.transform.position;
			copy.transform.localScale = src.transform.localScale;
			foreach(Component c in src.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if(clone is MonoBehaviour mb) { mb.started = false; }
				copy.components.Add(clone);
			}
			foreach(Component c in copy.components.ToArray()) { Host.Call(c, "Awake"); }
			return copy;
		}

		// The live components of that type in the scene; none of a destroyed object.
		public static T[] FindObjectsOfType<T>() where T : Object {
			return Host.scene.Where(go => !go.destroyed).SelectMany(go => go.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool prefab, destroyed;

		public GameObject(string name) : this(name, false) {}

		internal GameObject(string name, bool prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = new Transform { gameObject = this };
			if(!prefab) { Host.scene.Add(this); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			if(!prefab) { Host.Call(c, "Awake"); }
			return c;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() {
			return gameObject.GetComponents<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	// Enumerates its children, as Unity's does.
	public class Transform : Component, IEnumerable {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}

	/// <summary>
	/// The host's part that Unity itself plays: the scene, prefabs and the frame loop. Awake, Start
	/// and Update are private methods called by name, as Unity calls them.
	/// </summary>
	public static class Host {
		internal static List<GameObject> scene = new List<GameObject>();

		// A prefab stays out of the scene, with no Awake/Start/Update, until Instantiate copies it.
		public static GameObject Prefab(string name) {
			return new GameObject(name, true);
		}

		// One frame: objects made during it wait for the next; what Destroy marked leaves at its end.
		public static void Frame(float deltaTime) {
			Time.deltaTime = deltaTime;
			Input.NextFrame();
			MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>();
			foreach(MonoBehaviour mb in live.Where(mb => mb.enabled && !mb.started)) {
				mb.started = true;
				Call(mb, "Start");
			}
			foreach(MonoBehaviour mb in live.Where(mb => mb.enabled && mb.started)) { Call(mb, "Update"); }
			scene.RemoveAll(go => go.destroyed);
		}

		// Starts again from an empty scene.
		public static void Clear() {
			scene.Clear();
			Input.Clear();
			Time.deltaTime = 0f;
		}

		internal static void Call(Component c, string method) {
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

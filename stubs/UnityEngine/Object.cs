// Stand-in for the Unity engine, not Unity itself: Object, with Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		internal static List<(Object target, float time)> destroys = new List<(Object, float)>();
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object equals null and is false, as in Unity.
		static bool Dead (Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator == (Object a, Object b) => Dead(a) && Dead(b) || ReferenceEquals(a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public static implicit operator bool (Object o) => !Dead(o);

		public static void Destroy (Object obj, float t = 0) {
			if (obj) destroys.Add((obj, Time.time + t));
		}

		internal static void DestroyDue () {
			foreach (var due in destroys.Where(d => d.time <= Time.time).ToList()) {
				destroys.Remove(due);
				due.target.Remove();
			}
		}

		internal virtual void Remove () {
			destroyed = true;
		}

		// Clones the object with its children and components; public fields are copied and references
		// into the original's hierarchy point at the clone's.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			// Only a GameObject can be cloned here, and a component as original throws
			// InvalidCastException, unlike Unity, which clones its object and returns the copied
			// component.
			GameObject clone = Copy((GameObject)original, null, map);
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				foreach (var field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					object value = field.GetValue(pair.Key);
					// Field values from outside the hierarchy are shared with the original, so a
					// list stays one list, unlike Unity, whose clone gets its own copy of
					// serialized data.
					field.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out Object copy) ? copy : value);
				}
			// The clone is always active and keeps the original's name, unlike Unity, which keeps
			// an inactive original inactive and adds (Clone) to the name.
			clone.SetActive(true);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components.Where(c => !(c is Transform))) {
				var made = (Component)Activator.CreateInstance(component.GetType());
				made.gameObject = copy;
				copy.components.Add(made);
				map[component] = made;
			}
			foreach (var child in source.transform.children.ToList())
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name = "New Game Object") {
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		internal bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method of that name, public or not, on each of the object's scripts.
		public void SendMessage (string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}

		public static GameObject Find (string name) => SceneManager.Active().FirstOrDefault(o => o.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag (string tag) => SceneManager.Active().Where(o => o.tag == tag).ToArray();

		internal override void Remove () {
			base.Remove();
			SceneManager.objects.Remove(this);
			foreach (var component in components)
				component.destroyed = true;
			transform.parent?.children.Remove(this.transform);
			foreach (var child in transform.children.ToList())
				child.gameObject.Remove();
		}
	}
}

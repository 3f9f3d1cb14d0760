// Stand-in for the Unity engine, not Unity itself: Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T>();

		internal override void Remove () {
			base.Remove();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal static List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal bool started;

		public static void print (object message) {
			Console.WriteLine(message);
		}

		/// <summary>
		/// Returns nothing in this stub, unlike Unity, which returns a Coroutine that StopCoroutine
		/// can take.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Resume(this, routine);
		}

		/// <summary>
		/// A yield of anything but WaitForSeconds is due at once, so RunCoroutines resumes it later
		/// in the same frame, unlike Unity, where yield null waits for the next frame.
		/// </summary>
		static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		// Coroutines stop with their object, and go on once their WaitForSeconds is over.
		internal static void RunCoroutines () {
			foreach (var r in routines.ToList())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) {
					routines.Remove(r);
				} else if (r.until <= Time.time) {
					routines.Remove(r);
					Resume(r.owner, r.routine);
				}
		}

		// Finds a message by name, public or not, as Unity does; an error is logged and the frame goes on.
		internal void Call (string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(GetType().Name + "." + method + ": " + e.InnerException);
			}
		}
	}

	// World position and rotation follow the parent; scale is kept but does not reach the children.
	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Keeps the world position and rotation, as Unity's parent does.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 localEulerAngles {
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public Transform GetChild (int index) => children[index];

		public void Rotate (Vector3 eulers) {
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void Translate (Vector3 translation) {
			position += TransformDirection(translation);
		}

		public Vector3 TransformDirection (Vector3 direction) => rotation * direction;
	}
}

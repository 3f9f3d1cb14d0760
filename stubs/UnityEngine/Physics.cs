// Stand-in for the Unity engine, not Unity itself: bodies that move by their velocity, axis-aligned
// box colliders, their trigger and collision messages, overlap and ray queries. No gravity, no push-back.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;

		public void AddForce (Vector3 force, ForceMode mode) {
			velocity += force;
		}

		public void AddRelativeForce (Vector3 force, ForceMode mode) {
			AddForce(transform.rotation * force, mode);
		}

		public void MoveRotation (Quaternion rot) {
			transform.rotation = rot;
		}
	}

	public abstract class Collider : Behaviour {
		public bool isTrigger;

		// side -0.5 gives the box's lowest corner, 0.5 its highest.
		internal abstract Vector3 Corner (float side);
	}

	// An axis-aligned box at its object's position.
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 Corner (float side) => transform.position + center + size * side;
	}

	public class Collision {
		public Collider collider;

		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics {
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static Collider[] OverlapSphere (Vector3 position, float radius) =>
			SceneManager.Live<Collider>().Where(c => Vector3.Distance(position, Closest(c, position)) <= radius).ToArray();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			float nearest = SceneManager.Live<Collider>().Select(c => Along(c, ray)).DefaultIfEmpty(float.PositiveInfinity).Min();
			hitInfo = new RaycastHit { point = ray.GetPoint(nearest) };
			return nearest <= maxDistance;
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			var ray = new Ray(origin, direction);
			return SceneManager.Live<Collider>().Any(c => (layerMask & 1 << c.gameObject.layer) != 0 && Along(c, ray) <= maxDistance);
		}

		static Vector3 Closest (Collider c, Vector3 p) {
			Vector3 min = c.Corner(-0.5f), max = c.Corner(0.5f);
			return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
		}

		// How far along the ray it enters the box; a box that holds the ray's origin is not hit, as in Unity.
		static float Along (Collider c, Ray ray) {
			Vector3 min = c.Corner(-0.5f), max = c.Corner(0.5f);
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				if (ray.direction[i] == 0) {
					if (ray.origin[i] < min[i] || ray.origin[i] > max[i])
						return float.PositiveInfinity;
					continue;
				}
				float a = (min[i] - ray.origin[i]) / ray.direction[i], b = (max[i] - ray.origin[i]) / ray.direction[i];
				enter = Math.Max(enter, Math.Min(a, b));
				exit = Math.Min(exit, Math.Max(a, b));
			}
			return enter >= 0 && enter <= exit ? enter : float.PositiveInfinity;
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 aMin = a.Corner(-0.5f), aMax = a.Corner(0.5f), bMin = b.Corner(-0.5f), bMax = b.Corner(0.5f);
			for (int i = 0; i < 3; i++)
				if (aMax[i] < bMin[i] || bMax[i] < aMin[i])
					return false;
			return true;
		}

		// Moves the bodies, then tells both sides of each pair of boxes that meet, stay met or part; as in
		// Unity, a box that is disabled, deactivated or destroyed parts without a message.
		internal static void Step () {
			foreach (var body in SceneManager.Live<Rigidbody>())
				body.transform.position += body.velocity * Time.deltaTime;
			List<Collider> colliders = SceneManager.Live<Collider>();
			var touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !a.GetComponent<Rigidbody>() && !b.GetComponent<Rigidbody>() || !Overlap(a, b))
						continue;
					touching.Add((a, b));
					bool trigger = a.isTrigger || b.isTrigger;
					if (!contacts.Contains((a, b)))
						Send(a, b, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger);
					else if (trigger)
						Send(a, b, "OnTriggerStay", true);
				}
			foreach (var (a, b) in contacts)
				if (!touching.Contains((a, b)) && colliders.Contains(a) && colliders.Contains(b) && (a.isTrigger || b.isTrigger))
					Send(a, b, "OnTriggerExit", true);
			contacts = touching;
		}

		static void Send (Collider a, Collider b, string message, bool trigger) {
			a.gameObject.SendMessage(message, trigger ? b : new Collision { collider = b });
			b.gameObject.SendMessage(message, trigger ? a : new Collision { collider = a });
		}
	}
}

// Stand-in for the Unity engine's physics: box colliders, rigidbodies that move by their velocity,
// trigger messages when two boxes start or stop overlapping, and raycasts against the boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
		internal virtual Bounds WorldBounds() { return new Bounds(transform.position, Vector3.zero); }
		public Bounds bounds { get { return WorldBounds(); } }
		public Vector3 ClosestPointOnBounds(Vector3 p) {
			Bounds b = WorldBounds(); Vector3 min = b.min, max = b.max;
			return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Overlap tests and raycasts use this axis-aligned box around the rotated corners, not the
		/// oriented box that Unity tests, so a rotated collider reaches further.
		/// </summary>
		internal override Bounds WorldBounds() {
			Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
			for (int i = 0; i < 8; i++) {
				Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
				Vector3 p = transform.TransformPoint(corner);
				for (int k = 0; k < 3; k++) { min[k] = Math.Min(min[k], p[k]); max[k] = Math.Max(max[k], p[k]); }
			}
			return new Bounds((min + max) * 0.5f, max - min);
		}
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
		public bool Intersects(Bounds b) {
			Vector3 a0 = min, a1 = max, b0 = b.min, b1 = b.max;
			return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;
		public void AddForce(Vector3 force, ForceMode mode) {
			if (mode == ForceMode.VelocityChange) velocity += force;
			else if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.Acceleration) velocity += force * Time.fixedDeltaTime;
			else velocity += force * Time.fixedDeltaTime / mass;
		}
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.rotation * force, mode); }
		public void AddRelativeForce(Vector3 force) { AddRelativeForce(force, ForceMode.Force); }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class LayerMask {
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player" };
		public static int NameToLayer(string name) { return Array.IndexOf(layers, name); }
	}

	public static class Physics {
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Clear() { touching.Clear(); }

		static List<Collider> Colliders() {
			List<Collider> l = new List<Collider>();
			foreach (GameObject go in Engine.Active())
				foreach (Collider c in go.GetComponents<Collider>()) if (c.enabled) l.Add(c);
			return l;
		}

		/// <summary>One physics step: bodies move by their velocity, then trigger messages go out.</summary>
		internal static void Step(float dt) {
			foreach (GameObject go in Engine.Active()) {
				Rigidbody r = go.GetComponent<Rigidbody>();
				// useGravity and mass are ignored here, so bodies only coast at their velocity,
				// whereas Unity accelerates them under gravity.
				if (r != null && !r.isKinematic) go.transform.position += r.velocity * dt;
			}
			List<Collider> cs = Colliders();
			Bounds[] b = new Bounds[cs.Count];
			Rigidbody[] rb = new Rigidbody[cs.Count];
			for (int i = 0; i < cs.Count; i++) { b[i] = cs[i].WorldBounds(); rb[i] = cs[i].attachedRigidbody; }
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++) {
					// Every overlapping pair gets trigger messages even when neither collider is a
					// trigger. Unity sends collision messages for such pairs instead.
					if ((rb[i] == null && rb[j] == null) || rb[i] == rb[j] || !b[i].Intersects(b[j])) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(cs[i], cs[j]);
					now.Add(pair);
					if (!touching.Contains(pair)) Tell(pair, "OnTriggerEnter");
				}
			HashSet<Collider> live = new HashSet<Collider>(cs);
			foreach (Tuple<Collider, Collider> pair in touching)
				if (!now.Contains(pair) && live.Contains(pair.Item1) && live.Contains(pair.Item2)) Tell(pair, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Tuple<Collider, Collider> pair, string message) {
			Tell(pair.Item1, pair.Item2, message);
			if (pair.Item1 != null && pair.Item2 != null) Tell(pair.Item2, pair.Item1, message);
		}

		static void Tell(Collider self, Collider other, string message) {
			if (self == null || other == null) return;
			Engine.Send(self.gameObject, message, other, true);
			Rigidbody r = self.attachedRigidbody;
			if (r != null && r.gameObject != self.gameObject) Engine.Send(r.gameObject, message, other, true);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Colliders()) {
				Bounds b = c.WorldBounds();
				float near = 0, far = float.MaxValue;
				bool miss = false;
				for (int k = 0; k < 3 && !miss; k++) {
					// A ray that starts inside a box hits it at distance 0, whereas Unity's
					// raycast does not report the collider it starts in.
					if (Math.Abs(ray.direction[k]) < 1e-6f) { miss = ray.origin[k] < b.min[k] || ray.origin[k] > b.max[k]; continue; }
					float t1 = (b.min[k] - ray.origin[k]) / ray.direction[k], t2 = (b.max[k] - ray.origin[k]) / ray.direction[k];
					near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (!miss && near < hit.distance) hit = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
			}
			return hit.collider != null;
		}
	}
}

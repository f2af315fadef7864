// Stand-in for the engine: axis-aligned boxes, gravity with landing on solid tops, contact messages and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, VelocityChange }
	public enum RigidbodyConstraints { None, FreezeAll }

	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual Vector3 min { get { return transform.position; } }
		internal virtual Vector3 max { get { return transform.position; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		/// <summary>
		/// Box corners come from position, center and size only, unlike Unity, where a box collider
		/// also turns and scales with its transform.
		/// </summary>
		internal override Vector3 min { get { return transform.position + center - size / 2; } }
		internal override Vector3 max { get { return transform.position + center + size / 2; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		public bool isKinematic;
		public bool detectCollisions = true;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Velocity changes at once here, whereas Unity applies the force in its next physics
			// step.
			velocity += mode == ForceMode.VelocityChange ? force : force / mass * Time.deltaTime;
		}
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// Land counts a bottom that sank a little into a top, as a slope lets it.
		const float Gravity = 9.81f, Touch = 1e-4f, Land = 0.05f;
		internal static Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>();

		static IEnumerable<Collider> Colliders() { return Host.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()); }

		static bool Detects(Collider c) { Rigidbody r = c.GetComponent<Rigidbody>(); return r == null || r.detectCollisions; }

		static bool Touching(Vector3 p, Vector3 q, Vector3 r, Vector3 s)
		{
			return p.x <= s.x + Touch && r.x <= q.x + Touch && p.y <= s.y + Touch && r.y <= q.y + Touch && p.z <= s.z + Touch && r.z <= q.z + Touch;
		}

		// Moves each free body by gravity and its velocity; coming down onto a solid top stops it there.
		internal static void Simulate(float dt)
		{
			List<Collider> solids = Colliders().Where(c => !c.isTrigger && Detects(c)).ToList();
			foreach (Rigidbody body in Host.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
			{
				if (body.isKinematic || body.constraints == RigidbodyConstraints.FreezeAll) continue;
				if (body.useGravity) body.velocity.y -= Gravity * dt;
				Vector3 step = body.velocity * dt;
				float? top = null;
				foreach (Collider own in solids.Where(c => c.gameObject == body.gameObject))
				{
					Vector3 lo = own.min + step, hi = own.max + step;
					foreach (Collider other in solids.Where(c => c.transform.root != body.transform.root))
					{
						Vector3 p = other.min, q = other.max;
						// Only a downward step onto a top is stopped; sideways and upward moves
						// pass through solids, unlike Unity, which resolves contacts in every
						// direction.
						if (step.y < 0 && lo.x < q.x && hi.x > p.x && lo.z < q.z && hi.z > p.z && own.min.y >= q.y - Land && lo.y < q.y)
							top = Math.Max(top ?? q.y, q.y - (own.min.y - body.transform.position.y));
					}
				}
				Vector3 moved = body.transform.position + step;
				if (top.HasValue) { moved.y = top.Value; body.velocity = Vector3.zero; }
				body.transform.position = moved;
			}
		}

		// Contacts between boxes of different trees where one object has a rigidbody: Enter, Stay, Exit.
		internal static void Contact()
		{
			// Each box, its tree and whether its object has a rigidbody, read once and not once for each pair.
			var all = Colliders().Where(Detects).Select(c => (collider: c, min: c.min, max: c.max, root: c.transform.root, body: c.GetComponent<Rigidbody>() != null)).ToList();
			var now = new Dictionary<(Collider, Collider), bool>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					var a = all[i]; var b = all[j];
					if (a.root == b.root || (!a.body && !b.body)) continue;
					if (Touching(a.min, a.max, b.min, b.max)) now[(a.collider, b.collider)] = a.collider.isTrigger || b.collider.isTrigger;
				}
			foreach (var pair in now)
				Message(pair.Key, pair.Value, contacts.ContainsKey(pair.Key) ? "Stay" : "Enter");
			foreach (var pair in contacts)
				if (!now.ContainsKey(pair.Key) && pair.Key.Item1.gameObject.activeInHierarchy && pair.Key.Item2.gameObject.activeInHierarchy)
					Message(pair.Key, pair.Value, "Exit");
			contacts = now;
		}

		static void Message((Collider, Collider) pair, bool trigger, string phase)
		{
			Deliver(pair.Item1, pair.Item2, trigger, phase);
			Deliver(pair.Item2, pair.Item1, trigger, phase);
		}

		static void Deliver(Collider own, Collider other, bool trigger, string phase)
		{
			object argument = trigger ? (object)other : new Collision { collider = other };
			// Disabled scripts get no message here, unlike Unity, which also sends collision and
			// trigger messages to disabled scripts.
			foreach (MonoBehaviour script in own.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (own.gameObject.activeInHierarchy && script.enabled && !script.destroyed)
					Host.Send(script, (trigger ? "OnTrigger" : "OnCollision") + phase, argument);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hit, maxDistance);
		}

		// The nearest box the ray enters within maxDistance, triggers included; a box holding the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z };
			foreach (Collider c in Colliders())
			{
				Vector3 min = c.min, max = c.max;
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				float enter = float.MinValue, exit = float.MaxValue;
				bool inside = true, miss = false;
				for (int k = 0; k < 3; k++)
				{
					if (o[k] < lo[k] || o[k] > hi[k]) inside = false;
					if (v[k] == 0) { if (o[k] < lo[k] || o[k] > hi[k]) miss = true; continue; }
					float t1 = (lo[k] - o[k]) / v[k], t2 = (hi[k] - o[k]) / v[k];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (inside || miss || enter > exit || enter < 0 || enter > maxDistance || enter >= best) continue;
				best = enter;
				hit = new RaycastHit { collider = c, distance = enter, point = origin + d * enter };
			}
			return hit.collider != null;
		}
	}
}

// Stand-in for the Unity engine's physics and navigation (UnityEngine), plain: rigidbodies move by
// their velocity with no gravity and no contact response, colliders are world boxes, each fixed
// step sends the trigger and collision messages of overlapping pairs, and a NavMeshAgent walks
// straight to its destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public float mass = 1f;
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			if (mode == ForceMode.VelocityChange) velocity += force;
			else if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.Acceleration) velocity += force * Time.fixedDeltaTime;
			else velocity += force * (Time.fixedDeltaTime / mass);
		}
		/// <summary>
		/// Torque here is scaled by 1/mass, whereas Unity divides by the inertia tensor; Step also
		/// never turns the transform by angularVelocity, so bodies never spin.
		/// </summary>
		public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity += torque * (Time.fixedDeltaTime / mass); }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center;
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
		internal abstract Vector3 LocalHalf { get; }
		public Bounds bounds
		{
			get
			{
				Vector3 h = Vector3.Scale(Abs(transform.lossyScale), LocalHalf);
				Quaternion r = transform.rotation;
				Vector3 half = Abs(r * new Vector3(h.x, 0, 0)) + Abs(r * new Vector3(0, h.y, 0)) + Abs(r * new Vector3(0, 0, h.z));
				return new Bounds(transform.TransformPoint(center), half * 2);
			}
		}
		static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalHalf { get { return size * 0.5f; } }
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2f;
		internal override Vector3 LocalHalf { get { return new Vector3(radius, Math.Max(height / 2, radius), radius); } }
	}

	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public Transform transform { get { return rigidbody != null ? rigidbody.transform : collider.transform; } }
		public GameObject gameObject { get { return transform.gameObject; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);
		static List<Collider> colliders = new List<Collider>();
		static List<Rigidbody> bodies = new List<Rigidbody>();
		static List<NavMeshAgent> agents = new List<NavMeshAgent>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Clear() { colliders.Clear(); bodies.Clear(); agents.Clear(); touching.Clear(); }

		internal static void Added(Component c)
		{
			if (c is Collider) colliders.Add((Collider)c);
			else if (c is Rigidbody) bodies.Add((Rigidbody)c);
			else if (c is NavMeshAgent) agents.Add((NavMeshAgent)c);
		}

		static bool On(Collider c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

		internal static void Step()
		{
			float dt = Time.fixedDeltaTime;
			colliders.RemoveAll(c => c.destroyed);
			bodies.RemoveAll(b => b.destroyed);
			agents.RemoveAll(a => a.destroyed);
			foreach (Rigidbody b in bodies)
				if (!b.isKinematic && b.gameObject.activeInHierarchy) b.transform.position += b.velocity * dt;
			foreach (NavMeshAgent a in agents)
				if (a.enabled && a.gameObject.activeInHierarchy) a.Move(dt);

			List<Collider> on = colliders.FindAll(On);
			Bounds[] box = on.ConvertAll(c => c.bounds).ToArray();
			Rigidbody[] rb = on.ConvertAll(c => c.attachedRigidbody).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < on.Count; i++)
				for (int j = i + 1; j < on.Count; j++)
				{
					if (rb[i] == null && rb[j] == null || rb[i] == rb[j] || !Overlap(box[i], box[j])) continue;
					var pair = (on[i], on[j]);
					now.Add(pair);
					bool trigger = on[i].isTrigger || on[j].isTrigger;
					// Only OnCollisionEnter is sent for solid pairs; unlike Unity, this stub never
					// sends OnCollisionStay or OnCollisionExit.
					if (!touching.Contains(pair)) Contact(pair, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
					else if (trigger) Contact(pair, "OnTriggerStay");
				}
			foreach (var pair in touching)
				if (!now.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed && (pair.Item1.isTrigger || pair.Item2.isTrigger))
					Contact(pair, "OnTriggerExit");
			touching = now;
		}

		static bool Overlap(Bounds a, Bounds b)
		{
			Vector3 d = a.center - b.center, e = a.extents + b.extents;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}

		static void Contact((Collider, Collider) pair, string message)
		{
			Tell(pair.Item1, pair.Item2, message);
			Tell(pair.Item2, pair.Item1, message);
		}

		static void Tell(Collider self, Collider other, string message)
		{
			if (self.destroyed || other.destroyed) return;
			object arg = other;
			if (message == "OnCollisionEnter") arg = new Collision { collider = other, rigidbody = other.attachedRigidbody };
			Engine.Send(self.gameObject, message, arg);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject) Engine.Send(body.gameObject, message, arg);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		/// <summary>The nearest enabled collider on the ray; one the ray starts inside is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in colliders)
			{
				if (!On(c) || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t;
				// Every collider is tested as its world-aligned box, so a capsule or a rotated box
				// can be hit where Unity's exact shape would be missed.
				if (!Enter(c.bounds, origin, dir, out t) || t > best) continue;
				best = t;
				found = true;
				Rigidbody body = c.attachedRigidbody;
				hitInfo = new RaycastHit { collider = c, distance = t, point = origin + dir * t, transform = body != null ? body.transform : c.transform };
			}
			return found;
		}

		static bool Enter(Bounds b, Vector3 o, Vector3 d, out float t)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) { t = 0; return false; }
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			t = near;
			return near <= far && near >= 0;
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, stoppingDistance, height = 2f, radius = 0.5f;
		public Vector3 velocity { get; private set; }
		public Vector3 destination { get; private set; }
		bool moving;

		/// <summary>
		/// Always returns true and searches no path, whereas Unity returns false when the agent is
		/// not on a NavMesh.
		/// </summary>
		public bool SetDestination(Vector3 target) { destination = target; moving = true; return true; }
		public void Stop() { moving = false; velocity = Vector3.zero; }
		public bool Warp(Vector3 position) { transform.position = position; return true; }

		internal void Move(float dt)
		{
			if (!moving) return;
			Vector3 to = destination - transform.position;
			float d = to.magnitude;
			if (d <= Math.Max(stoppingDistance, 0.01f)) { velocity = Vector3.zero; return; }
			Vector3 dir = to / d;
			// The agent moves at full speed at once and never turns to face its path, unlike
			// Unity, which accelerates and by default rotates the agent.
			transform.position += dir * Math.Min(speed * dt, d);
			velocity = dir * speed;
		}
	}
}

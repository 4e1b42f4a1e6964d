// Stands in for the Unity engine: plain physics, where every collider is a sphere.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		/// <summary>
		/// The radius sits on every Collider here, whereas Unity gives it to SphereCollider.
		/// </summary>
		public float radius = 0.5f;
		public bool isTrigger;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public RigidbodyConstraints constraints;
		public bool useGravity = true, isKinematic;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() => Host.Live().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

		// The nearest collider that the ray enters within maxDistance; one that it starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders())
			{
				Vector3 oc = c.transform.position - origin;
				float along = Vector3.Dot(oc, d), off2 = Vector3.Dot(oc, oc) - along * along, r2 = c.radius * c.radius;
				if (oc.magnitude < c.radius || off2 > r2)
					continue;
				float t = along - MathF.Sqrt(r2 - off2);
				if (t >= 0 && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
					hitInfo = new RaycastHit { collider = c, distance = t, point = origin + d * t };
			}
			return hitInfo.collider != null;
		}

		// Moves the bodies by their velocity, then sends the contact messages of the pairs that start to overlap.
		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in Host.Live().SelectMany(o => o.components.OfType<Rigidbody>()))
			{
				if (rb.isKinematic)
					continue;
				// useGravity is never read, and contacts never change a velocity, so bodies move
				// only as set. In Unity, gravity pulls them and collisions push them.
				Vector3 v = rb.velocity;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				rb.transform.position += v * dt;
			}
			List<Collider> cols = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					if (a.gameObject == b.gameObject || a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)
						continue;
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || !a.live || !b.live)
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						Host.SendToObject(a.gameObject, "OnTriggerEnter", b);
						Host.SendToObject(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Host.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
						Host.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			// Only enter messages are sent. There is no OnTriggerStay, OnTriggerExit or
			// OnCollisionExit, unlike Unity.
			touching = now;
		}
	}
}

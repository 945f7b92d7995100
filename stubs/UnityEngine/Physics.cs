// Stand-in for the Unity engine's physics: axis-aligned boxes, gravity, first contacts and rays, as much as the
// game's bullet and bottles need. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	/// <summary>An axis-aligned box of size around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignoredLayers.Add((layer1, layer2));
			ignoredLayers.Add((layer2, layer1));
		}

		/// <summary>Moves the bodies that are not kinematic (falling at 9.81 where they use gravity) and calls
		/// OnCollisionEnter on both objects when such a body first overlaps another collider.</summary>
		internal static void Step()
		{
			var colliders = Engine.Find<BoxCollider>().ToArray();
			foreach (var body in Engine.Find<Rigidbody>().Where(b => !b.isKinematic).ToArray()) {
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
				var own = body.GetComponent<BoxCollider>();
				if (own == null)
					continue;
				foreach (var other in colliders.Where(c => c.gameObject != body.gameObject && !ignoredLayers.Contains((body.gameObject.layer, c.gameObject.layer)))) {
					var pair = contacts.Contains((other, own)) ? (other, own) : (own, other);
					if (!Overlap(own, other))
						contacts.Remove(pair);
					else if (contacts.Add(pair)) {
						Touch(own.gameObject, other.gameObject);
						Touch(other.gameObject, own.gameObject);
					}
				}
			}
		}

		static void Touch(GameObject target, GameObject other)
		{
			foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			var d = a.transform.position - b.transform.position;
			for (var i = 0; i < 3; i++)
				if (Math.Abs(d[i]) > (a.size[i] + b.size[i]) / 2f)
					return false;
			return true;
		}

		/// <summary>The nearest box that the ray enters within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			direction = direction * (1f / direction.magnitude);
			foreach (var box in Engine.Find<BoxCollider>()) {
				float near = 0f, far = maxDistance;
				var p = box.transform.position - origin;
				for (var i = 0; i < 3 && near <= far; i++) {
					if (direction[i] == 0f) {
						if (Math.Abs(p[i]) > box.size[i] / 2f)
							far = -1f;
						continue;
					}
					var t1 = (p[i] - box.size[i] / 2f) / direction[i];
					var t2 = (p[i] + box.size[i] / 2f) / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far) {
					maxDistance = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

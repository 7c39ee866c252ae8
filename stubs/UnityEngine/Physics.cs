// Stand-in for the Unity engine's physics: not the engine, only what the scripts call.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public enum ForceMode { Impulse }

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The enabled colliders of the level's active objects whose centre lies in the sphere.
		public static Collider[] OverlapSphere(Vector3 position, float radius) {
			return SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>())
				.Where(c => c.enabled && (c.transform.position - position).magnitude <= radius).ToArray();
		}
	}

	public class Collider : Behaviour {
		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider {
	}

	public class CharacterController : Collider {
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class Collision {
		public Transform transform;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		// A push away from the point, the lift moving the point down, falling off to nothing at the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode) {
			float distance = (transform.position - explosionPosition).magnitude;
			if (distance > explosionRadius) return;
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			velocity = velocity + (transform.position - from).normalized * (explosionForce * (1 - distance / explosionRadius));
		}
	}
}

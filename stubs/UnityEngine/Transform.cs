// Stand-in for the Unity engine's transforms: not the engine, only what the scripts call.
namespace UnityEngine {
	public class Transform : Component {
		/// <summary>
		/// A plain field. Setting it keeps localPosition, so the world position moves, whereas
		/// Unity's parent setter keeps the world position. No scale is applied.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.Inverse() * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.Inverse() * value; }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value, Vector3.up); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		void LookAt(Vector3 worldPosition, Vector3 worldUp) { rotation = Quaternion.LookRotation(worldPosition - position, worldUp); }

		internal bool IsUnder(Transform ancestor) {
			for (Transform t = this; t != null; t = t.parent) {
				if (t == ancestor) return true;
			}
			return false;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
	}
}

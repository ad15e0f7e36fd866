// Stands in for Unity's engine API: colliders, CharacterController, RaycastHit and Physics.Raycast
// (a real ray test against the enabled box colliders of active objects).
namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		// Set by the host (nothing moves the controller here).
		public bool isGrounded;
	}

	public class ControllerColliderHit
	{
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			direction = direction.normalized;
			if (direction == Vector3.zero)
				return false;
			foreach (Object o in Object.FindObjectsOfType(typeof(BoxCollider)))
			{
				BoxCollider box = (BoxCollider)o;
				float t;
				Vector3 normal;
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0 || !HitBox(box, origin, direction, out t, out normal))
					continue;
				if (t <= distance && (!found || t < hitInfo.distance))
				{
					found = true;
					hitInfo = new RaycastHit();
					hitInfo.point = origin + direction * t;
					hitInfo.normal = normal;
					hitInfo.distance = t;
				}
			}
			return found;
		}

		// Slab test in the box's local space (center and size there, the transform's scale and rotation
		// applied by InverseTransformPoint); t is the same along the local and the world ray.
		static bool HitBox(BoxCollider box, Vector3 origin, Vector3 direction, out float t, out Vector3 normal)
		{
			Transform tr = box.transform;
			Vector3 lo = tr.InverseTransformPoint(origin);
			Vector3 ld = tr.InverseTransformPoint(origin + direction) - lo;
			float[] o = { lo.x, lo.y, lo.z };
			float[] d = { ld.x, ld.y, ld.z };
			float[] c = { box.center.x, box.center.y, box.center.z };
			float[] h = { box.size.x * 0.5f, box.size.y * 0.5f, box.size.z * 0.5f };
			float enter = float.NegativeInfinity;
			float exit = float.PositiveInfinity;
			int axis = -1;
			float side = 0f;
			t = 0f;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				float min = c[i] - h[i];
				float max = c[i] + h[i];
				if (Mathf.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < min || o[i] > max)
						return false;
					continue;
				}
				float t1 = (min - o[i]) / d[i];
				float t2 = (max - o[i]) / d[i];
				if (t1 > t2)
				{
					float s = t1;
					t1 = t2;
					t2 = s;
				}
				if (t1 > enter)
				{
					enter = t1;
					axis = i;
					side = d[i] > 0f ? -1f : 1f;
				}
				exit = Mathf.Min(exit, t2);
				if (enter > exit)
					return false;
			}
			// A ray starting inside the box (or with the box behind it) does not hit it, as in Unity.
			if (axis < 0 || enter < 0f)
				return false;
			t = enter;
			Vector3 local = new Vector3(axis == 0 ? side : 0f, axis == 1 ? side : 0f, axis == 2 ? side : 0f);
			normal = (tr.rotation * local).normalized;
			return true;
		}
	}
}

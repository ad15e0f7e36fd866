// Stands in for Unity's engine API: Transform (hierarchy, local and world position/rotation/scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Vector3 m_localPosition = Vector3.zero;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;
		Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();

		internal void SetLocal(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			m_localPosition = position;
			m_localRotation = rotation;
			m_localScale = scale;
		}

		// Links without keeping the world placement (used when copying a hierarchy).
		internal void AttachTo(Transform parent)
		{
			if (m_parent != null)
				m_parent.m_children.Remove(this);
			m_parent = parent;
			if (parent != null)
				parent.m_children.Add(this);
		}

		public Vector3 localPosition
		{
			get { return m_localPosition; }
			set { m_localPosition = value; }
		}

		/// <summary>
		/// Read-only in this stub, unlike Unity, where localRotation can also be set.
		/// </summary>
		public Quaternion localRotation
		{
			get { return m_localRotation; }
		}

		public Vector3 localScale
		{
			get { return m_localScale; }
			set { m_localScale = value; }
		}

		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>
		/// This stub multiplies the local scales axis by axis, ignoring rotation. Unity derives
		/// lossyScale from the world matrix. So with a parent turned 90° about y and scaled
		/// (2,1,1), this stub gives (2,1,1) for an unscaled child, while Unity gives about (1,1,2).
		/// </summary>
		public Vector3 lossyScale
		{
			get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value, Vector3.up); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }

		// Setting the parent keeps the world position, rotation and scale; activation follows the new parent.
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (value == m_parent)
					return;
				List<GameObject> tree = new List<GameObject>();
				gameObject.CollectTree(tree);
				bool[] before = GameObject.ActiveStates(tree);
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				AttachTo(value);
				position = p;
				rotation = r;
				if (value != null)
				{
					Vector3 ps = value.lossyScale;
					s = new Vector3(ps.x != 0f ? s.x / ps.x : s.x, ps.y != 0f ? s.y / ps.y : s.y, ps.z != 0f ? s.z / ps.z : s.z);
					if (value.gameObject.m_prefab)
						foreach (GameObject go in tree)
							go.m_prefab = true;
				}
				m_localScale = s;
				GameObject.ApplyActivation(tree, before);
			}
		}

		public Transform root { get { return m_parent == null ? this : m_parent.root; } }

		public int childCount { get { return m_children.Count; } }

		public int GetChildCount() { return m_children.Count; }

		// A child by name, or a path "a/b" down the children.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform child in t.m_children)
					if (child.name == part)
					{
						next = child;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.m_parent)
				if (t == parent)
					return true;
			return false;
		}

		public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, point);
			return m_parent == null ? p : m_parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			if (m_parent != null)
				point = m_parent.InverseTransformPoint(point);
			Vector3 p = Quaternion.Inverse(m_localRotation) * (point - m_localPosition);
			return new Vector3(m_localScale.x != 0f ? p.x / m_localScale.x : p.x, m_localScale.y != 0f ? p.y / m_localScale.y : p.y, m_localScale.z != 0f ? p.z / m_localScale.z : p.z);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		// In the transform's own space.
		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		// Around the transform's own axes.
		public void Rotate(Vector3 eulerAngles) { m_localRotation = m_localRotation * Quaternion.Euler(eulerAngles); }
	}
}

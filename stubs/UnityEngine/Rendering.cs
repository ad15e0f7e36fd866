// Stands in for Unity's engine API: Renderer, MeshRenderer, SkinnedMeshRenderer, Material, Texture, Mesh,
// MeshFilter and Bounds (no drawing: the state the scripts set and read back).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		// The smallest box holding these points.
		internal static Bounds Around(Vector3[] points)
		{
			if (points.Length == 0)
				return new Bounds(Vector3.zero, Vector3.zero);
			Vector3 lo = points[0];
			Vector3 hi = points[0];
			foreach (Vector3 p in points)
			{
				lo = new Vector3(Mathf.Min(lo.x, p.x), Mathf.Min(lo.y, p.y), Mathf.Min(lo.z, p.z));
				hi = new Vector3(Mathf.Max(hi.x, p.x), Mathf.Max(hi.y, p.y), Mathf.Max(hi.z, p.z));
			}
			return new Bounds((lo + hi) * 0.5f, hi - lo);
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
		internal Renderer m_instanceOf;

		// Host side: a plain material (shaders and art are absent).
		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			m_offsets = new Dictionary<string, Vector2>(source.m_offsets);
		}

		public Texture mainTexture;

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { m_offsets[propertyName] = offset; }

		Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return m_offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}
	}

	public class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		Vector2[] m_uv = new Vector2[0];
		Color32[] m_colors32 = new Color32[0];
		internal MeshFilter m_instanceOf;

		// As in Unity the arrays are copies: changes show once assigned back.
		public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = (Vector2[])value.Clone(); } }
		public Color32[] colors32 { get { return (Color32[])m_colors32.Clone(); } set { m_colors32 = (Color32[])value.Clone(); } }

		public Bounds bounds { get { return Bounds.Around(m_vertices); } }

		internal Mesh Copy()
		{
			Mesh copy = new Mesh();
			copy.name = name + " Instance";
			copy.m_vertices = m_vertices;
			copy.m_uv = m_uv;
			copy.m_colors32 = m_colors32;
			return copy;
		}
	}

	public class MeshFilter : Component
	{
		Mesh m_mesh;

		public Mesh sharedMesh
		{
			get { return m_mesh; }
			set { m_mesh = value; }
		}

		// As in Unity, the first access makes this filter's own copy of the shared mesh.
		public Mesh mesh
		{
			get
			{
				if (m_mesh != null && m_mesh.m_instanceOf != this)
				{
					m_mesh = m_mesh.Copy();
					m_mesh.m_instanceOf = this;
				}
				return m_mesh;
			}
			set { m_mesh = value; }
		}
	}

	public class Renderer : Component
	{
		bool m_enabled = true;
		Material m_material;

		public bool enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}

		public Material sharedMaterial
		{
			get { return m_material; }
			set { m_material = value; }
		}

		// As in Unity, reading it makes (once) this renderer's own copy of the material it was given.
		public Material material
		{
			get
			{
				if (m_material != null && m_material.m_instanceOf != this)
				{
					Material copy = new Material(m_material);
					copy.name = m_material.name + " (Instance)";
					copy.m_instanceOf = this;
					m_material = copy;
				}
				return m_material;
			}
			set { m_material = value; }
		}

		internal virtual Mesh RenderedMesh()
		{
			MeshFilter filter = GetComponent<MeshFilter>();
			return filter != null ? filter.sharedMesh : null;
		}

		// World box of the mesh drawn (a point at the transform without one).
		public Bounds bounds
		{
			get
			{
				Mesh mesh = RenderedMesh();
				if (mesh == null)
					return new Bounds(transform.position, Vector3.zero);
				Bounds local = mesh.bounds;
				Vector3[] corners = new Vector3[8];
				for (int i = 0; i < 8; i++)
				{
					Vector3 c = new Vector3((i & 1) == 0 ? local.min.x : local.max.x, (i & 2) == 0 ? local.min.y : local.max.y, (i & 4) == 0 ? local.min.z : local.max.z);
					corners[i] = transform.TransformPoint(c);
				}
				return Bounds.Around(corners);
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;

		internal override Mesh RenderedMesh() { return sharedMesh; }
	}
}

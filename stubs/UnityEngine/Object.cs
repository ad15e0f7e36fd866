// Stands in for Unity's engine API: UnityEngine.Object (destroyed objects equal null, Destroy, Instantiate, Find*).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;

		int m_instanceId = ++s_nextId;
		string m_name = "";
		internal bool m_destroyed;

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool aLive = a;
			bool bLive = b;
			if (!aLive || !bLive)
				return aLive == bLive;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object ? this == (Object)other : (other == null && !this); }
		public override int GetHashCode() { return m_instanceId; }
		/// <summary>
		/// This stub uses the short type name, so a GameObject named Cube prints as "Cube
		/// (GameObject)"; Unity gives the full type name, "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return m_name + " (" + GetType().Name + ")"; }

		// Gone at the frame's end.
		public static void Destroy(Object obj)
		{
			if (obj)
				Engine.ScheduleDestroy(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		// Live objects of the scene (components on active objects, as Unity finds them).
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects)
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsAssignableFrom(typeof(GameObject)))
					found.Add(go);
				foreach (Component c in go.m_components)
					if (type.IsInstanceOfType(c))
						found.Add(c);
			}
			return found.ToArray();
		}

		/// <summary>
		/// In this stub, a null original in either Instantiate overload reaches CloneAsset and
		/// throws NullReferenceException; Unity throws an ArgumentException for a null original
		/// instead.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			Component c = original as Component;
			if (go == null && c == null)
				return original.CloneAsset();
			Transform t = go != null ? go.transform : c.transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (source == null)
				return original.CloneAsset();
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (object o in new List<object>(map.Values))
				if (o is Component)
					RepointFields(o, o.GetType(), map);
			List<GameObject> tree = new List<GameObject>();
			copy.CollectTree(tree);
			foreach (GameObject g in tree)
				Engine.Register(g);
			foreach (GameObject g in tree)
				if (g.activeInHierarchy)
					foreach (Component comp in g.m_components.ToArray())
						comp.Activate();
			return original is Component ? (Object)map[original] : copy;
		}

		// A plain copy of an asset (material, mesh, scriptable object...): a new object with the same fields.
		internal Object CloneAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.m_instanceId = ++s_nextId;
			copy.m_name = m_name + "(Clone)";
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(false, source.name);
			go.layer = source.layer;
			go.tag = source.tag;
			go.m_activeSelf = source.m_activeSelf;
			map[source] = go;
			foreach (Component c in source.m_components)
			{
				Component cc;
				if (c is Transform)
				{
					cc = go.transform;
					Transform st = (Transform)c;
					go.transform.SetLocal(st.localPosition, st.localRotation, st.localScale);
				}
				else
				{
					cc = (Component)c.MemberwiseClone();
					cc.m_instanceId = ++s_nextId;
					cc.m_gameObject = go;
					cc.ResetRuntimeState();
					go.m_components.Add(cc);
				}
				map[c] = cc;
			}
			if (parent != null)
				go.transform.AttachTo(parent);
			foreach (Transform child in source.transform.m_children)
				CopyTree(child.gameObject, go.transform, map);
			return go;
		}

		// Fields of a copied component pointing into the copied hierarchy now point to the copies.
		// Arrays, lists and [Serializable] classes are copied (Unity serializes them), other values are shared.
		static void RepointFields(object target, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType.IsPrimitive || f.FieldType == typeof(string))
						continue;
					object v = f.GetValue(target);
					object nv = CopyValue(v, map);
					if (!ReferenceEquals(v, nv))
						f.SetValue(target, nv);
				}
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null)
				return null;
			object mapped;
			if (map.TryGetValue(v, out mapped))
				return mapped;
			if (v is Object)
				return v;
			Type type = v.GetType();
			if (v is Array)
			{
				Array na = (Array)((Array)v).Clone();
				map[v] = na;
				if (na.Rank == 1 && !type.GetElementType().IsPrimitive)
					for (int i = 0; i < na.Length; i++)
						na.SetValue(CopyValue(na.GetValue(i), map), i);
				return na;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(type, v);
				map[v] = nl;
				for (int i = 0; i < nl.Count; i++)
					nl[i] = CopyValue(nl[i], map);
				return nl;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && !type.IsPrimitive && !type.IsEnum && type != typeof(string) && type.Assembly != typeof(object).Assembly && !(v is Delegate))
			{
				object copy = type.IsValueType ? v : CloneShallow(v);
				map[v] = copy;
				FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				foreach (FieldInfo f in fields)
				{
					if (f.FieldType.IsPrimitive || f.FieldType == typeof(string))
						continue;
					f.SetValue(copy, CopyValue(f.GetValue(copy), map));
				}
				return copy;
			}
			return v;
		}

		static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static object CloneShallow(object v) { return s_memberwiseClone.Invoke(v, null); }
	}
}

// Stands in for Unity's engine API: GameObject (components, activation, messages, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public partial class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_prefab;
		Transform m_transform;
		int m_layer;
		string m_tag = "Untagged";

		public GameObject(string name) : this(true, name) { }

		internal GameObject(bool register, string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			if (register)
				Engine.Register(this);
		}

		public Transform transform { get { return m_transform; } }

		public int layer
		{
			get { return m_layer; }
			// Any int is kept as the layer here, unlike Unity, which logs an error for a layer
			// outside 0 to 31.
			set { m_layer = value; }
		}

		public string tag
		{
			get { return m_tag; }
			// Any string is taken as the tag in this stub, unlike Unity, which throws for a tag
			// that is not defined in the project.
			set { m_tag = value; }
		}

		/// <summary>
		/// Only string equality is tested here, while Unity's CompareTag also logs an error when
		/// the tag is not defined.
		/// </summary>
		public bool CompareTag(string tag) { return m_tag == tag; }

		public bool activeSelf { get { return m_activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!m_activeSelf || m_prefab || m_destroyed)
					return false;
				Transform parent = m_transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
				return;
			List<GameObject> tree = new List<GameObject>();
			CollectTree(tree);
			bool[] before = ActiveStates(tree);
			m_activeSelf = value;
			ApplyActivation(tree, before);
		}

		public void SetActiveRecursively(bool state)
		{
			List<GameObject> tree = new List<GameObject>();
			CollectTree(tree);
			bool[] before = ActiveStates(tree);
			foreach (GameObject go in tree)
				go.m_activeSelf = state;
			ApplyActivation(tree, before);
		}

		internal void CollectTree(List<GameObject> tree)
		{
			tree.Add(this);
			foreach (Transform child in m_transform.m_children)
				child.gameObject.CollectTree(tree);
		}

		internal static bool[] ActiveStates(List<GameObject> tree)
		{
			bool[] states = new bool[tree.Count];
			for (int i = 0; i < tree.Count; i++)
				states[i] = tree[i].activeInHierarchy;
			return states;
		}

		// Awake/OnEnable for objects that became active, OnDisable (and coroutines stopped) for those that did not stay.
		internal static void ApplyActivation(List<GameObject> tree, bool[] before)
		{
			for (int i = 0; i < tree.Count; i++)
			{
				bool now = tree[i].activeInHierarchy;
				if (now == before[i])
					continue;
				foreach (Component c in tree[i].m_components.ToArray())
				{
					if (now)
						c.Activate();
					else
						c.Deactivate(true);
				}
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null)
					AddComponent(req.m_Type0);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.m_gameObject = this;
			m_components.Add(c);
			if (activeInHierarchy)
				c.Activate();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>() { return ToArray<T>(GetComponents(typeof(T))); }

		public Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
					found.Add(c);
			return found.ToArray();
		}

		// Unity 4: searches this object and its children, active ones only.
		public Component GetComponentInChildren(Type type)
		{
			Component[] found = GetComponentsInChildren(type, false);
			return found.Length > 0 ? found[0] : null;
		}

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<GameObject> tree = new List<GameObject>();
			CollectTree(tree);
			List<Component> found = new List<Component>();
			foreach (GameObject go in tree)
				if (includeInactive || go.activeInHierarchy)
					found.AddRange(go.GetComponents(type));
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return ToArray<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

		static T[] ToArray<T>(Component[] found)
		{
			T[] result = new T[found.Length];
			for (int i = 0; i < found.Length; i++)
				result[i] = (T)(object)found[i];
			return result;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		// Calls the method of that name (any visibility, with or without the argument) on every script of this object.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in m_components.ToArray())
					if (c is MonoBehaviour && !c.m_destroyed && c.CallMessage(methodName, value))
						received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// An active object by name, or by path "a/b/c" from a root.
		public static GameObject Find(string name)
		{
			string path = name.StartsWith("/") ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject go in Engine.Objects)
			{
				if (!go.activeInHierarchy || go.name != first)
					continue;
				if (slash < 0)
				{
					if (!name.StartsWith("/") || go.transform.parent == null)
						return go;
					continue;
				}
				Transform t = go.transform.Find(path.Substring(slash + 1));
				if (t != null && t.gameObject.activeInHierarchy)
					return t.gameObject;
			}
			return null;
		}
	}
}

// Stands in for Unity's engine API: Component, Behaviour and MonoBehaviour (life cycle, coroutines, Invoke, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public partial class Component : Object
	{
		internal GameObject m_gameObject;
		internal bool m_awoken;
		internal bool m_started;
		internal bool m_enableCalled;

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }

		public override string name
		{
			get { return m_gameObject.name; }
		}

		public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }

		public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
		public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
		public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

		public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }

		// --- life cycle (the engine calls the messages a component's class declares, at any visibility) ---

		internal virtual bool IsEnabled { get { return true; } }

		internal bool IsRunning { get { return !m_destroyed && m_gameObject.activeInHierarchy && IsEnabled; } }

		internal void Activate()
		{
			if (m_destroyed || !m_gameObject.activeInHierarchy)
				return;
			if (!m_awoken)
			{
				m_awoken = true;
				CallMessage("Awake", null);
			}
			if (!m_enableCalled && IsRunning)
			{
				m_enableCalled = true;
				CallMessage("OnEnable", null);
			}
		}

		internal virtual void Deactivate(bool objectDeactivated)
		{
			if (m_enableCalled)
			{
				m_enableCalled = false;
				CallMessage("OnDisable", null);
			}
		}

		internal virtual void ResetRuntimeState()
		{
			m_awoken = false;
			m_started = false;
			m_enableCalled = false;
		}

		static Dictionary<Type, Dictionary<string, MethodInfo>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		// The most derived instance method of that name taking no argument or one.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!s_methods.TryGetValue(type, out byName))
				s_methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(name, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition && (found == null || m.GetParameters().Length == 0))
						found = m;
			byName[name] = found;
			return found;
		}

		// Calls the message if the class has it; a method returning IEnumerator runs as a coroutine.
		internal bool CallMessage(string name, object value)
		{
			MethodInfo m = FindMethod(GetType(), name);
			if (m == null)
				return false;
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type pt = m.GetParameters()[0].ParameterType;
				args = new object[] { value != null || !pt.IsValueType ? value : Activator.CreateInstance(pt) };
			}
			object result;
			// An exception thrown by the message reaches the caller here, and so leaves
			// Engine.Step or SendMessage. This differs from Unity, which logs an exception thrown
			// by a script message and goes on with the frame.
			try
			{
				result = m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null && this is MonoBehaviour)
				((MonoBehaviour)this).StartCoroutine(routine);
			return true;
		}
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
					return;
				m_enabled = value;
				if (value)
				{
					if (m_awoken)
						Activate();
				}
				else
					Deactivate(false);
			}
		}

		internal override bool IsEnabled { get { return m_enabled; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> m_coroutines = new List<Coroutine>();
		List<InvokeEntry> m_invokes = new List<InvokeEntry>();

		class InvokeEntry
		{
			public string m_name;
			public double m_due;
		}

		// Runs the first step now; the rest runs frame by frame (see Engine.Step).
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(routine);
			m_coroutines.Add(c);
			c.Advance();
			if (c.m_done)
				m_coroutines.Remove(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in m_coroutines.ToArray())
				Stop(c);
		}

		void Stop(Coroutine c)
		{
			c.m_done = true;
			m_coroutines.Remove(c);
		}

		internal void TickCoroutines()
		{
			foreach (Coroutine c in m_coroutines.ToArray())
			{
				if (m_destroyed || !gameObject.activeInHierarchy)
					return;
				if (c.m_done || !c.IsReady())
					continue;
				c.Advance();
				if (c.m_done)
					m_coroutines.Remove(c);
			}
		}

		public void Invoke(string methodName, float time)
		{
			InvokeEntry e = new InvokeEntry();
			e.m_name = methodName;
			e.m_due = Engine.s_time + time;
			m_invokes.Add(e);
		}

		public void CancelInvoke(string methodName) { m_invokes.RemoveAll(delegate(InvokeEntry e) { return e.m_name == methodName; }); }

		public bool IsInvoking(string methodName) { return m_invokes.Exists(delegate(InvokeEntry e) { return e.m_name == methodName; }); }

		internal void TickInvokes()
		{
			foreach (InvokeEntry e in m_invokes.ToArray())
			{
				if (m_destroyed || e.m_due > Engine.s_time + Engine.TimeEpsilon || !m_invokes.Contains(e))
					continue;
				m_invokes.Remove(e);
				// A name the class has no method for is dropped silently in this stub. Unity
				// instead logs an error that the invoked method couldn't be called.
				CallMessage(e.m_name, null);
			}
		}

		internal override void Deactivate(bool objectDeactivated)
		{
			base.Deactivate(objectDeactivated);
			if (objectDeactivated)
				StopAllCoroutines();
		}

		internal override void ResetRuntimeState()
		{
			base.ResetRuntimeState();
			m_coroutines = new List<Coroutine>();
			m_invokes = new List<InvokeEntry>();
		}
	}
}

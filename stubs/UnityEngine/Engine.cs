// Stands in for Unity's engine API (host-side): Engine, the driver that steps frames; and Time, which it drives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		static List<GameObject> s_objects = new List<GameObject>();
		static List<Object> s_pendingDestroys = new List<Object>();
		internal static double s_time;
		internal const double TimeEpsilon = 1e-5;

		// The live GameObjects of the scene (prefabs excluded), in creation order.
		public static GameObject[] Objects
		{
			get
			{
				List<GameObject> live = new List<GameObject>();
				foreach (GameObject go in s_objects)
					if (!go.m_prefab)
						live.Add(go);
				return live.ToArray();
			}
		}

		// Destroys every object (without calling their scripts) and clears Time, Input, the level and the
		// PlayerPrefs cache (read again from its file): a fresh world.
		public static void Reset()
		{
			foreach (GameObject go in s_objects)
			{
				go.m_destroyed = true;
				foreach (Component c in go.m_components)
					c.m_destroyed = true;
			}
			s_objects.Clear();
			s_pendingDestroys.Clear();
			s_time = 0;
			Time.Reset();
			Input.ResetAll();
			Application.Reset();
			PlayerPrefs.Reset();
		}

		// Makes a prefab (an asset): it and the children it gets are never awoken, updated or found;
		// Instantiate makes live copies of it. Call it before adding the components.
		public static GameObject MakePrefab(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			go.CollectTree(tree);
			bool[] before = GameObject.ActiveStates(tree);
			foreach (GameObject g in tree)
				g.m_prefab = true;
			GameObject.ApplyActivation(tree, before);
			return go;
		}

		// One frame: Time advances by dt; Starts, Updates, coroutines and Invokes, LateUpdates,
		// then the destroys due.
		public static void Step(float dt)
		{
			s_time += dt;
			Time.Advance(dt, (float)s_time);

			foreach (Component c in LiveComponents())
				if (!c.m_started && c.m_awoken && c.IsRunning)
				{
					c.m_started = true;
					c.CallMessage("Start", null);
				}
			foreach (Component c in LiveComponents())
				if (c.m_started && c.IsRunning)
					c.CallMessage("Update", null);
			foreach (Component c in LiveComponents())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.m_destroyed)
				{
					mb.TickCoroutines();
					mb.TickInvokes();
				}
			}
			foreach (Component c in LiveComponents())
				if (c.m_started && c.IsRunning)
					c.CallMessage("LateUpdate", null);

			Object[] due = s_pendingDestroys.ToArray();
			s_pendingDestroys.Clear();
			foreach (Object o in due)
				DestroyNow(o);
			Input.EndFrame();
		}

		// Steps frames of dt until that much time has passed.
		public static void Run(float seconds, float dt = 1f / 30f)
		{
			int frames = (int)Math.Ceiling(seconds / dt - 1e-4);
			for (int i = 0; i < frames; i++)
				Step(dt);
		}

		static List<Component> LiveComponents()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject go in s_objects)
				if (!go.m_prefab)
					all.AddRange(go.m_components);
			return all;
		}

		internal static void Register(GameObject go)
		{
			s_objects.Add(go);
		}

		internal static void ScheduleDestroy(Object obj)
		{
			s_pendingDestroys.Add(obj);
		}

		// OnDisable then OnDestroy (for awoken scripts), then the object is gone (== null).
		internal static void DestroyNow(Object obj)
		{
			if (!obj)
				return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (comp is Transform)
				return;
			if (comp != null)
			{
				DestroyComponent(comp);
				comp.m_gameObject.m_components.Remove(comp);
				return;
			}
			if (go == null)
			{
				obj.m_destroyed = true;
				return;
			}
			List<GameObject> tree = new List<GameObject>();
			go.CollectTree(tree);
			foreach (GameObject g in tree)
				foreach (Component c in g.m_components.ToArray())
					DestroyComponent(c);
			go.transform.AttachTo(null);
			foreach (GameObject g in tree)
			{
				g.m_destroyed = true;
				s_objects.Remove(g);
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c.m_destroyed)
				return;
			c.Deactivate(true);
			if (c.m_awoken)
				c.CallMessage("OnDestroy", null);
			c.m_destroyed = true;
		}
	}

	public static class Time
	{
		static float s_levelLoadTime;

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get { return time - s_levelLoadTime; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float dt, float now)
		{
			frameCount++;
			deltaTime = dt;
			time = now;
		}

		internal static void LevelLoaded() { s_levelLoadTime = time; }

		internal static void Reset()
		{
			deltaTime = 0f;
			time = 0f;
			frameCount = 0;
			s_levelLoadTime = 0f;
		}
	}
}

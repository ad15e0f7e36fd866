// Stands in for Unity's engine API: Input, whose buttons and axes the host sets (host-side: SetButton, SetAxis, ResetAll).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static Dictionary<string, bool> s_buttons = new Dictionary<string, bool>();
		static Dictionary<string, bool> s_previous = new Dictionary<string, bool>();
		static Dictionary<string, float> s_axes = new Dictionary<string, float>();

		public static bool GetButton(string buttonName) { return Held(s_buttons, buttonName); }

		// Down compares with the state the previous frame ended with.
		public static bool GetButtonDown(string buttonName) { return Held(s_buttons, buttonName) && !Held(s_previous, buttonName); }

		public static float GetAxis(string axisName)
		{
			float v;
			return s_axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		// --- host side ---

		public static void SetButton(string name, bool held) { s_buttons[name] = held; }

		public static void SetAxis(string name, float value) { s_axes[name] = value; }

		public static void ResetAll()
		{
			s_buttons.Clear();
			s_previous.Clear();
			s_axes.Clear();
		}

		internal static void EndFrame() { s_previous = new Dictionary<string, bool>(s_buttons); }

		static bool Held(Dictionary<string, bool> state, string name)
		{
			bool held;
			return state.TryGetValue(name, out held) && held;
		}
	}
}

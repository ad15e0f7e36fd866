// Stands in for Unity's engine API: LayerMask and the layer names (Unity's built-in ones, then the project's as asked).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		static string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };
		static List<string> s_layers = new List<string>(s_names);

		int m_Mask;

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

		public static implicit operator LayerMask(int intVal)
		{
			LayerMask mask;
			mask.m_Mask = intVal;
			return mask;
		}

		// A project layer gets the next free index from 8 the first time its name is asked.
		public static int NameToLayer(string layerName)
		{
			int index = s_layers.IndexOf(layerName);
			if (index >= 0)
				return index;
			if (s_layers.Count >= 32 || string.IsNullOrEmpty(layerName))
				return -1;
			s_layers.Add(layerName);
			return s_layers.Count - 1;
		}
	}
}

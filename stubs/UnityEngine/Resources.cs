// Stands in for Unity's engine API: Resources.Load over the "Resources" folder next to the program, and TextAsset.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		string m_text;

		internal TextAsset(string name, string text)
		{
			this.name = name;
			m_text = text;
		}

		public string text { get { return m_text; } }
	}

	public static class Resources
	{
		// Unity's text asset extensions; other assets (art, audio) are absent here.
		static readonly string[] s_textExtensions = { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };

		// AppContext.BaseDirectory/Resources/<path>.<ext>; null when there is no such file.
		public static Object Load(string path)
		{
			string baseName = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar));
			foreach (string ext in s_textExtensions)
				if (File.Exists(baseName + ext))
					return new TextAsset(Path.GetFileName(path), File.ReadAllText(baseName + ext));
			return null;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object found = Load(path);
			return found != null && systemTypeInstance.IsInstanceOfType(found) ? found : null;
		}
	}
}

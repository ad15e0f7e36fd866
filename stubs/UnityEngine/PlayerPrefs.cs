// Stands in for Unity's engine API: PlayerPrefs, kept in a plain text file (host-side: PlayerPrefs.FilePath).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string s_filePath = "PlayerPrefs.txt";
		static Dictionary<string, string> s_values;

		// The file the preferences live in, one "key=value" a line (type prefix i: or s:, escaped).
		// Host-settable; default "PlayerPrefs.txt" in the current directory.
		public static string FilePath
		{
			get { return s_filePath; }
			set
			{
				s_filePath = value;
				s_values = null;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, "i:");
			return v != null ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string v = Get(key, "s:");
			return v != null ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in Values)
				lines.Add(Escape(p.Key) + "=" + Escape(p.Value));
			File.WriteAllLines(s_filePath, lines.ToArray());
		}

		internal static void Reset() { s_values = null; }

		static Dictionary<string, string> Values
		{
			get
			{
				if (s_values == null)
				{
					s_values = new Dictionary<string, string>();
					if (File.Exists(s_filePath))
						foreach (string line in File.ReadAllLines(s_filePath))
						{
							int eq = line.IndexOf('=');
							if (eq > 0)
								s_values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
						}
				}
				return s_values;
			}
		}

		static string Get(string key, string type)
		{
			string v;
			if (!Values.TryGetValue(key, out v) || !v.StartsWith(type))
				return null;
			return v.Substring(type.Length);
		}

		// Written through to the file at once, so a later run finds it.
		static void Set(string key, string typedValue)
		{
			Values[key] = typedValue;
			Save();
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("=", "\\e"); }

		static string Unescape(string s)
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length)
				{
					b.Append(s[i]);
					continue;
				}
				char c = s[++i];
				b.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'e' ? '=' : c);
			}
			return b.ToString();
		}
	}
}

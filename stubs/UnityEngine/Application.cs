// Stands in for Unity's engine API: Application.LoadLevel, which records the level asked for (host-side: Engine reads it).
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		// How many times a level was loaded since Engine.Reset (for the host).
		public static int levelLoadCount { get; private set; }

		static Application() { Reset(); }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			loadedLevel = -1;
			Loaded();
		}

		public static void LoadLevel(int index)
		{
			loadedLevelName = index.ToString();
			loadedLevel = index;
			Loaded();
		}

		static void Loaded()
		{
			levelLoadCount++;
			Time.LevelLoaded();
		}

		internal static void Reset()
		{
			loadedLevelName = "";
			loadedLevel = 0;
			levelLoadCount = 0;
		}
	}
}

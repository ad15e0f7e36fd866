// Stands in for Unity's engine API: Application.LoadLevel, which records the level asked for (host-side: Engine reads it).
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		static Application() { Reset(); }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Time.LevelLoaded();
		}

		internal static void Reset()
		{
			loadedLevelName = "";
		}
	}
}

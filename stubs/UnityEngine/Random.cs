// Stands in for Unity's engine API: Random, with a settable seed.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_random = new System.Random();

		public static int seed
		{
			set { s_random = new System.Random(value); }
		}

		// max excluded
		public static int Range(int min, int max) { return min < max ? s_random.Next(min, max) : min; }

		// max included
		public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
	}
}

// Stands in for Unity's engine API: Random, with a settable seed.
namespace UnityEngine
{
	public static class Random
	{
		static int s_seed = System.Environment.TickCount;
		static System.Random s_random = new System.Random(s_seed);

		public static int seed
		{
			get { return s_seed; }
			set
			{
				s_seed = value;
				s_random = new System.Random(value);
			}
		}

		public static float value { get { return (float)s_random.NextDouble(); } }

		// max excluded
		public static int Range(int min, int max) { return min < max ? s_random.Next(min, max) : min; }

		// max included
		public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
	}
}

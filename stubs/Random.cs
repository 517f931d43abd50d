// Stand-in for UnityEngine.Random: Range over whole numbers (upper bound left out) and over
// floats (both bounds in), seedable.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (max - min) * (generator.Next (0, 1000001) / 1000000f);
		}
	}
}

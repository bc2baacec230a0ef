// Stand-in for the Unity engine's Random: an int range leaves out its maximum, a float range holds it.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = generator.NextDouble() * Math.PI * 2;
				double radius = Math.Sqrt(generator.NextDouble());
				return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
			}
		}
	}
}

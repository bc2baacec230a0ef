// Stand-in for the Unity engine's Mathf.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Rad2Deg = 180f / PI;

		public static int Max(int a, int b) { return a > b ? a : b; }

		public static float Max(float a, float b) { return a > b ? a : b; }

		public static int Min(int a, int b) { return a < b ? a : b; }

		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }

		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

		public static int FloorToInt(float f) { return (int)Math.Floor(f); }

		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }

		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }

		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float InverseLerp(float a, float b, float value)
		{
			return a == b ? 0f : Clamp01((value - a) / (b - a));
		}
	}
}

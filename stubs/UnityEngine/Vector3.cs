// Stand-in for the Unity engine's Vector3.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3 : IEquatable<Vector3>
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// Equals compares exactly, as in Unity, but this stub has no == operator, while Unity's
		/// Vector3 == tolerates a tiny difference.
		/// </summary>
		public bool Equals(Vector3 other) { return x == other.x && y == other.y && z == other.z; }

		public override bool Equals(object other) { return other is Vector3 && Equals((Vector3)other); }

		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}

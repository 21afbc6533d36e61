// Stand-in for the Unity engine (not Unity itself): the vector, rotation and interpolation maths
// that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		// As in Unity, two vectors are equal when they lie within 1e-5 of each other.
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float length = d.magnitude;
			return length <= maxDistanceDelta || length == 0 ? target : current + d * (maxDistanceDelta / length);
		}
	}

	/// <summary>A rotation kept as Euler angles in degrees, applied as Unity does: z, then x, then y.</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { angles = new Vector3(x, y, z) }; }
		public Vector3 eulerAngles { get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); } }

		static float Wrap(float a) { return ((a % 360) + 360) % 360; }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double x = q.angles.x * Math.PI / 180, y = q.angles.y * Math.PI / 180, z = q.angles.z * Math.PI / 180;
			double vx = v.x * Math.Cos(z) - v.y * Math.Sin(z), vy = v.x * Math.Sin(z) + v.y * Math.Cos(z), vz = v.z;
			double ty = vy * Math.Cos(x) - vz * Math.Sin(x);
			vz = vy * Math.Sin(x) + vz * Math.Cos(x);
			return new Vector3((float)(vx * Math.Cos(y) + vz * Math.Sin(y)), (float)ty, (float)(-vx * Math.Sin(y) + vz * Math.Cos(y)));
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

		/// <summary>Lerp along the shorter way round the circle.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = (((b - a) % 360) + 360) % 360;
			if (delta > 180) delta -= 360;
			return a + delta * Math.Clamp(t, 0f, 1f);
		}

		internal static float Deg(double radians) { return (float)(radians * 180 / Math.PI); }
	}
}

// Stand-in for the Unity engine's maths (Vector3, Quaternion, Mathf, Color); System.Numerics does the arithmetic.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		/// <summary>
		/// Unity throws IndexOutOfRangeException for an index outside 0 to 2, but this stub returns
		/// z for any index other than 0 and 1.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		/// <summary>
		/// In Unity, Equals compares the components exactly and only == allows a small tolerance,
		/// but here Equals goes through == and so is approximate too.
		/// </summary>
		public override bool Equals (object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public override string ToString () { return "(" + x.ToString ("F2") + ", " + y.ToString ("F2") + ", " + z.ToString ("F2") + ")"; }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}

		internal N.Vector3 N { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion (N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		N.Quaternion Q { get { return new N.Quaternion (x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		// Degrees; z first, then x, then y, as the engine turns.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (Vector3.up, y) * Axis (Vector3.right, x) * Axis (Vector3.forward, z);
		}

		static Quaternion Axis (Vector3 axis, float degrees)
		{
			return new Quaternion (N.Quaternion.CreateFromAxisAngle (axis.N, degrees * (float)Math.PI / 180));
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			N.Vector3 f = N.Vector3.Normalize (forward.N);
			N.Vector3 r = N.Vector3.Cross (N.Vector3.UnitY, f);
			r = r.LengthSquared () < 1e-9f ? N.Vector3.UnitX : N.Vector3.Normalize (r);
			N.Vector3 u = N.Vector3.Cross (f, r);
			return new Quaternion (N.Quaternion.CreateFromRotationMatrix (new N.Matrix4x4 (
				r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) { return new Quaternion (N.Quaternion.Slerp (a.Q, b.Q, Math.Clamp (t, 0, 1))); }
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) { return new Quaternion (N.Quaternion.Lerp (a.Q, b.Q, Math.Clamp (t, 0, 1))); }
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (N.Quaternion.Inverse (q.Q)); }
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.Q * b.Q); }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return Vector3.From (N.Vector3.Transform (v.N, q.Q)); }
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color green { get { return new Color { g = 1, a = 1 }; } }
	}
}

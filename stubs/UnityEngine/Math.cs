// Stand-in for the Unity engine's math types (not Unity), with the engine's conventions: left-handed
// axes, y up, z forward, and Euler angles applied about z, then x, then y.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
	}

	/// <summary>
	/// No == or != is defined here, so vectors compare only through Equals, which is exact, while
	/// Unity's == treats vectors closer than about 1e-5 as equal.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : zero; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		static Quaternion About (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Mathf.Deg2Rad / 2;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		/// <summary>Turns z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler (float x, float y, float z) { return About (y, 0, 1, 0) * About (x, 1, 0, 0) * About (z, 0, 0, 1); }

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 a = fromDirection.normalized, b = toDirection.normalized;
			Vector3 c = Vector3.Cross (a, b);
			float d = Vector3.Dot (a, b);
			if (d < -0.99999f) {
				Vector3 axis = Vector3.Cross (a, Math.Abs (a.x) < 0.9f ? new Vector3 (1, 0, 0) : new Vector3 (0, 1, 0)).normalized;
				return new Quaternion (axis.x, axis.y, axis.z, 0);
			}
			Quaternion q = new Quaternion (c.x, c.y, c.z, 1 + d);
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return n < 1e-6f ? identity : new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}

		/// <summary>Row-major 3x3 rotation matrix.</summary>
		internal float[] Matrix ()
		{
			return new float[] {
				1 - 2 * (y * y + z * z), 2 * (x * y - w * z), 2 * (x * z + w * y),
				2 * (x * y + w * z), 1 - 2 * (x * x + z * z), 2 * (y * z - w * x),
				2 * (x * z - w * y), 2 * (y * z + w * x), 1 - 2 * (x * x + y * y)
			};
		}

		/// <summary>The angles that Euler turns back into this rotation, each in 0..360.</summary>
		public Vector3 eulerAngles {
			get {
				float[] m = Matrix ();
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, -m [5]))), ey, ez;
				if (Math.Abs (m [5]) < 0.99999) {
					ey = Math.Atan2 (m [2], m [8]);
					ez = Math.Atan2 (m [3], m [4]);
				} else {
					ey = Math.Atan2 (-m [6], m [0]);
					ez = 0;
				}
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians / Mathf.Deg2Rad % 360;
			return (float)(d < 0 ? d + 360 : d);
		}
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// A default Matrix4x4 leaves this array null, so MultiplyVector or inverse on it throws
		/// here, while Unity's default matrix is all zeros and works.
		/// </summary>
		float[] m;

		/// <summary>Translation, then rotation, then scale, as a point is carried from local to world.</summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			float[] r = q.Matrix ();
			return new Matrix4x4 { m = new float[] {
					r [0] * s.x, r [1] * s.y, r [2] * s.z, pos.x,
					r [3] * s.x, r [4] * s.y, r [5] * s.z, pos.y,
					r [6] * s.x, r [7] * s.y, r [8] * s.z, pos.z,
					0, 0, 0, 1
				} };
		}

		/// <summary>Gauss-Jordan elimination with partial pivoting; a singular matrix gives zeros.</summary>
		public Matrix4x4 inverse {
			get {
				double[,] a = new double[4, 8];
				for (int r = 0; r < 4; r++) {
					for (int c = 0; c < 4; c++)
						a [r, c] = m [r * 4 + c];
					a [r, 4 + r] = 1;
				}
				float[] inv = new float[16];
				for (int c = 0; c < 4; c++) {
					int p = c;
					for (int r = c + 1; r < 4; r++)
						if (Math.Abs (a [r, c]) > Math.Abs (a [p, c]))
							p = r;
					if (Math.Abs (a [p, c]) < 1e-12)
						return new Matrix4x4 { m = inv };
					for (int k = 0; k < 8; k++) {
						double t = a [c, k];
						a [c, k] = a [p, k];
						a [p, k] = t;
					}
					double pivot = a [c, c];
					for (int k = 0; k < 8; k++)
						a [c, k] /= pivot;
					for (int r = 0; r < 4; r++)
						if (r != c) {
							double f = a [r, c];
							for (int k = 0; k < 8; k++)
								a [r, k] -= f * a [c, k];
						}
				}
				for (int r = 0; r < 4; r++)
					for (int c = 0; c < 4; c++)
						inv [r * 4 + c] = (float)a [r, 4 + c];
				return new Matrix4x4 { m = inv };
			}
		}

		/// <summary>Carries a direction: the upper 3x3 part only.</summary>
		public Vector3 MultiplyVector (Vector3 v)
		{
			return new Vector3 (m [0] * v.x + m [1] * v.y + m [2] * v.z, m [4] * v.x + m [5] * v.y + m [6] * v.z, m [8] * v.x + m [9] * v.y + m [10] * v.z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp (t, 0, 1); }
		/// <summary>1 for zero and above, -1 below.</summary>
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		/// <summary>Halves go to the even number, as Math.Round does.</summary>
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}
}

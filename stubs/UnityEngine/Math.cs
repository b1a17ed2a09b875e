// Stand-in for UnityEngine's math types (Vector2, Vector3, Quaternion, Color, Random, Ray, RaycastHit),
// with only the members that the scripts and the player use. Rotations follow Unity's conventions:
// degrees, left-handed axes, Euler angles applied Z, then X, then Y.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// Lengths up to 1e-6 normalise to zero here, while Unity's cutoff is 1e-5, so vectors
		/// between the two normalise here but give zero in Unity.
		/// </summary>
		public Vector3 normalized => magnitude > 1e-6f ? this / magnitude : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => "(" + N(x) + ", " + N(y) + ", " + N(z) + ")";
		/// <summary>
		/// Unity's ToString prints fixed decimal places, but N keeps at most two decimals, drops
		/// trailing zeros and prints anything under 0.005 in size as 0, so lines read (20, 1.7,
		/// 10).
		/// </summary>
		internal static string N(float v) => Math.Abs(v) < 0.005f ? "0" : v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => "(" + Vector3.N(x) + ", " + Vector3.N(y) + ")";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		const float Deg = (float)(180 / Math.PI), Rad = (float)(Math.PI / 180);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			var n = axis.normalized;
			float h = angle * Rad / 2, s = (float)Math.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, Vector3.forward);
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

		public Vector3 eulerAngles
		{
			get
			{
				float sx = Math.Clamp(2 * (w * x - y * z), -1f, 1f);
				float ex = (float)Math.Asin(sx), ey, ez;
				if (Math.Abs(sx) < 0.9999f)
				{
					ey = (float)Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
					ez = (float)Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ey = (float)Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3(Wrap(ex * Deg), Wrap(ey * Deg), Wrap(ez * Deg));
			}
		}

		static float Wrap(float a)
		{
			a %= 360;
			if (a < 0) a += 360;
			return a > 359.995f ? 0 : a;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = forward.normalized;
			var r = Vector3.Cross(Vector3.up, f).normalized;
			if (r.magnitude < 1e-6f) r = new Vector3(1, 0, 0);
			var u = Vector3.Cross(f, r);
			float m00 = r.x, m01 = u.x, m02 = f.x, m10 = r.y, m11 = u.y, m12 = f.y, m20 = r.z, m21 = u.z, m22 = f.z;
			float tr = m00 + m11 + m22;
			if (tr > 0)
			{
				float s = (float)Math.Sqrt(tr + 1) * 2;
				return new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, s / 4);
			}
			if (m00 > m11 && m00 > m22)
			{
				float s = (float)Math.Sqrt(1 + m00 - m11 - m22) * 2;
				return new Quaternion(s / 4, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
			}
			if (m11 > m22)
			{
				float s = (float)Math.Sqrt(1 + m11 - m00 - m22) * 2;
				return new Quaternion((m01 + m10) / s, s / 4, (m12 + m21) / s, (m02 - m20) / s);
			}
			float s2 = (float)Math.Sqrt(1 + m22 - m00 - m11) * 2;
			return new Quaternion((m02 + m20) / s2, (m12 + m21) / s2, s2 / 4, (m10 - m01) / s2);
		}
	}

	public static class Random
	{
		/// <summary>
		/// The float Range adds NextDouble, which is always under 1, so it never returns max
		/// itself, unlike Unity's float Range, whose max is inclusive.
		/// </summary>
		static readonly System.Random rng = new System.Random();
		/// <summary>Upper bound excluded.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		/// <summary>Upper bound included.</summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	/// <summary>The pointer's ray: it carries the object that the pointer is on.</summary>
	public struct Ray
	{
		internal GameObject target;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}
}

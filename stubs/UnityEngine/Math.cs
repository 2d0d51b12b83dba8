// Stand-in of the Unity engine (not the engine): vectors, rotations and colours with the
// engine's conventions; System.Numerics does the arithmetic.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return ToN(this).Length(); } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// Turns the direction and scales the length between a and b.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			N.Vector3 na = ToN(a), nb = ToN(b);
			float la = na.Length(), lb = nb.Length();
			if (la < 1e-6f || lb < 1e-6f) return FromN(N.Vector3.Lerp(na, nb, t));
			N.Vector3 da = na / la, db = nb / lb;
			float angulo = (float)Math.Acos(Math.Clamp(N.Vector3.Dot(da, db), -1f, 1f));
			N.Vector3 dir;
			if (angulo < 1e-4f) dir = N.Vector3.Normalize(N.Vector3.Lerp(da, db, t));
			else dir = (da * (float)Math.Sin((1 - t) * angulo) + db * (float)Math.Sin(t * angulo)) / (float)Math.Sin(angulo);
			return FromN(dir * (la + (lb - la) * t));
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static N.Vector3 ToN(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		internal static Vector3 FromN(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// z, x then y turns, in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			const float g = (float)(Math.PI / 180);
			return FromN(N.Quaternion.CreateFromYawPitchRoll(y * g, x * g, z * g));
		}

		// The rotation whose z axis looks along forward and whose y axis is as near upwards as it can be.
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			N.Vector3 f = Vector3.ToN(forward);
			// A zero forward gives identity as in Unity, but without the message Unity logs.
			if (f.LengthSquared() < 1e-12f) return identity;
			f = N.Vector3.Normalize(f);
			N.Vector3 r = N.Vector3.Cross(Vector3.ToN(upwards), f);
			if (r.LengthSquared() < 1e-12f) return identity;
			r = N.Vector3.Normalize(r);
			N.Vector3 u = N.Vector3.Cross(f, r);
			N.Matrix4x4 m = new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return FromN(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			N.Quaternion q = N.Quaternion.Slerp(ToN(a), ToN(b), Math.Clamp(t, 0f, 1f));
			return q.LengthSquared() < 1e-12f ? identity : FromN(N.Quaternion.Normalize(q));
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return ToN(q).LengthSquared() < 1e-12f ? identity : FromN(N.Quaternion.Inverse(ToN(q)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return FromN(ToN(a) * ToN(b)); }
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			if (ToN(q).LengthSquared() < 1e-12f) return v;
			// The quaternion is normalized first, so one of any length only turns v; Unity's
			// formula assumes unit length and stretches v otherwise.
			return Vector3.FromN(N.Vector3.Transform(Vector3.ToN(v), N.Quaternion.Normalize(ToN(q))));
		}

		static N.Quaternion ToN(Quaternion q) { return new N.Quaternion(q.x, q.y, q.z, q.w); }
		static Quaternion FromN(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}
}

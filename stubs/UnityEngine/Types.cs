// The engine's stand-in (not the engine): the plain value types that the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator /(Vector3 a, float f) { return new Vector3(a.x / f, a.y / f, a.z / f); }

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>The rotation that turns the forward axis (+z) towards the given direction.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// A zero direction gives NaN here, where Unity returns identity. The result is also
			// the shortest turn from +z, not Unity's turn that keeps the up axis toward world up,
			// so the roll can differ.
			float n = MathF.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
			Vector3 d = forward / n;
			if (d.z < -0.9999f)
				return new Quaternion(0, 1, 0, 0);
			float m = MathF.Sqrt(d.y * d.y + d.x * d.x + (1 + d.z) * (1 + d.z));
			return new Quaternion(-d.y / m, d.x / m, 0, (1 + d.z) / m);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public enum Space { World }

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin; this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>Nothing is drawn, so a box's place is not kept.</summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}
}

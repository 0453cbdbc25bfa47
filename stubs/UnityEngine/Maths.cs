// Plain stand-in for the Unity engine, not Unity: vectors, rotations, colours, rectangles, rays, time and random numbers.
// Unity's conventions: left-handed, y up, z forward; Euler angles in degrees, applied about z, then x, then y.
using System;
using Numerics_Vector3 = System.Numerics.Vector3;
using Numerics_Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(Numerics_Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}

		internal Numerics_Vector3 Numerics
		{
			get { return new Numerics_Vector3(x, y, z); }
		}

		public Vector3 normalized
		{
			get
			{
				float Length = Numerics.Length();
				// Vectors shorter than 1e-6 give zero here, while Unity's cutoff is 1e-5, so
				// lengths between the two normalize here but give zero in Unity.
				return Length > 1e-6f ? this * (1 / Length) : new Vector3(0, 0, 0);
			}
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return Numerics_Vector3.Distance(a.Numerics, b.Numerics);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		internal Quaternion(Numerics_Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		internal Numerics_Quaternion Numerics
		{
			get { return new Numerics_Quaternion(x, y, z, w); }
		}

		internal static Quaternion identity
		{
			get { return new Quaternion(Numerics_Quaternion.Identity); }
		}

		internal Quaternion Inverse
		{
			get { return new Quaternion(Numerics_Quaternion.Inverse(Numerics)); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			const float Radians = MathF.PI / 180;
			return new Quaternion(Numerics_Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians));
		}

		//The angles read back lie in [0, 360)
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 Right = this * new Vector3(1, 0, 0);
				Vector3 Up = this * new Vector3(0, 1, 0);
				Vector3 Forward = this * new Vector3(0, 0, 1);
				float X = MathF.Asin(Math.Clamp(-Forward.y, -1f, 1f));
				float Y = MathF.Atan2(Forward.x, Forward.z);
				float Z = MathF.Atan2(Right.y, Up.y);
				if (MathF.Abs(Forward.y) > 0.99999f)
				{
					Y = MathF.Atan2(-Right.z, Right.x);
					Z = 0;
				}
				return new Vector3(Degrees_Function(X), Degrees_Function(Y), Degrees_Function(Z));
			}
		}

		static float Degrees_Function(float Radians)
		{
			float Degrees = Radians * 180 / MathF.PI % 360;
			return Degrees < 0 ? Degrees + 360 : Degrees;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Numerics_Vector3 Forward = forward.normalized.Numerics;
			if (Forward == Numerics_Vector3.Zero)
			{
				return identity;
			}
			Numerics_Vector3 Right = Numerics_Vector3.Cross(Numerics_Vector3.UnitY, Forward);
			Right = Right.Length() < 1e-6f ? Numerics_Vector3.UnitX : Numerics_Vector3.Normalize(Right);
			Numerics_Vector3 Up = Numerics_Vector3.Cross(Forward, Right);
			System.Numerics.Matrix4x4 Basis = new System.Numerics.Matrix4x4(
				Right.X, Right.Y, Right.Z, 0,
				Up.X, Up.Y, Up.Z, 0,
				Forward.X, Forward.Y, Forward.Z, 0,
				0, 0, 0, 1);
			return new Quaternion(Numerics_Quaternion.Normalize(Numerics_Quaternion.CreateFromRotationMatrix(Basis)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(Numerics_Quaternion.Slerp(a.Numerics, b.Numerics, Math.Clamp(t, 0f, 1f)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.Numerics * b.Numerics);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return new Vector3(Numerics_Vector3.Transform(point.Numerics, rotation.Numerics));
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		internal Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red
		{
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector2 Point)
		{
			return Point.x >= x && Point.x < x + width && Point.y >= y && Point.y < y + height;
		}
	}

	public struct Ray
	{
		internal Vector3 Origin;
		internal Vector3 Direction;

		public Vector3 GetPoint(float distance)
		{
			return Origin + Direction * distance;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;

		public Transform transform
		{
			// This stub always gives the collider's transform, while Unity gives the transform of
			// the hit rigidbody when there is one.
			get { return collider == null ? null : collider.transform; }
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random Generator = new System.Random();

		//max excluded
		public static int Range(int min, int max)
		{
			return Generator.Next(min, max);
		}
	}
}

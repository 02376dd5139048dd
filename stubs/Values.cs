// A stand-in for the Unity engine (not the real thing): the plain value types the game's scripts use
// (vectors, a z-angle quaternion, rects, colours, Mathf, Random, Time and a few enums).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public static Vector2 one { get { return new Vector2(1f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public Vector2 normalized
		{
			get { float m = magnitude; return m > 1e-5f ? new Vector2(x / m, y / m) : zero; }
		}

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		// Unity compares vectors approximately (within 1e-5).
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override bool Equals(object other) { return other is Vector2 v && x.Equals(v.x) && y.Equals(v.y); }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>A rotation. The game is 2D: only turns about z are modelled (x and y Euler angles are ignored).</summary>
	public struct Quaternion
	{
		public float z;
		public float w;

		private Quaternion(float z, float w) { this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 1f); } }

		internal static Quaternion FromZ(float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			return new Quaternion((float)Math.Sin(half), (float)Math.Cos(half));
		}

		/// <summary>The z angle in degrees, in [0, 360).</summary>
		internal float zAngle
		{
			get
			{
				double a = 2.0 * Math.Atan2(z, w) * 180.0 / Math.PI;
				a %= 360.0;
				if (a < 0) a += 360.0;
				if (a >= 359.9999) a = 0;
				return (float)a;
			}
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(0f, 0f, zAngle); }
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float xMin { get { return Math.Min(x, x + width); } }
		public float xMax { get { return Math.Max(x, x + width); } }
		public float yMin { get { return Math.Min(y, y + height); } }
		public float yMax { get { return Math.Max(y, y + height); } }

		public void Set(float newX, float newY, float newWidth, float newHeight)
		{
			x = newX; y = newY; width = newWidth; height = newHeight;
		}

		// As in Unity: xMin and yMin inclusive, xMax and yMax exclusive.
		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public bool Overlaps(Rect other)
		{
			return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
		}
	}

	/// <summary>Nothing reads a colour back here: it only takes the values the scripts give it.</summary>
	public struct Color
	{
		public Color(float r, float g, float b, float a) { }
		public Color(float r, float g, float b) { }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static float Clamp(float v, float min, float max) { return v < min ? min : (v > max ? max : v); }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
	}

	/// <summary>Unity's Random over one System.Random, seeded by EngineHost.Seed.</summary>
	public static class Random
	{
		internal static System.Random generator = new System.Random();

		internal static void Seed(int seed) { generator = new System.Random(seed); }

		/// <summary>An int in [min, max) (max excluded); min when max &lt;= min.</summary>
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return generator.Next(min, max);
		}

		/// <summary>A float in [min, max] (both included).</summary>
		public static float Range(float min, float max)
		{
			float t = (float)(generator.Next(0, 1 << 24) / (double)((1 << 24) - 1));
			return min + (max - min) * t;
		}
	}

	public static class Time
	{
		private static float scale = 1f;

		/// <summary>The length of this frame in game time: one fixed 0.02 s frame scaled by timeScale.</summary>
		public static float deltaTime { get { return EngineHost.FRAME * scale; } }
		public static float fixedDeltaTime { get { return EngineHost.FRAME; } }
		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}
	}

	public enum Space { World = 0, Self = 1 }

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	[Flags]
	public enum RigidbodyConstraints2D
	{
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezeRotation = 4,
		FreezeAll = 7
	}

	public enum ForceMode2D { Force = 0, Impulse = 1 }
}

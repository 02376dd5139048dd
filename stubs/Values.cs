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
		public static Vector2 up { get { return new Vector2(0f, 1f); } }
		public static Vector2 down { get { return new Vector2(0f, -1f); } }
		public static Vector2 left { get { return new Vector2(-1f, 0f); } }
		public static Vector2 right { get { return new Vector2(1f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public Vector2 normalized
		{
			get { float m = magnitude; return m > 1e-5f ? new Vector2(x / m, y / m) : zero; }
		}

		public void Set(float newX, float newY) { x = newX; y = newY; }

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator *(float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		// Unity compares vectors approximately (within 1e-5).
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override bool Equals(object other) { return other is Vector2 v && x.Equals(v.x) && y.Equals(v.y); }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
		public override string ToString() { return "(" + Fmt(x) + ", " + Fmt(y) + ")"; }
		internal static string Fmt(float f) { return f.ToString("F2", System.Globalization.CultureInfo.InvariantCulture); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; this.z = 0f; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public Vector3 normalized
		{
			get { float m = magnitude; return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero; }
		}

		public void Set(float newX, float newY, float newZ) { x = newX; y = newY; z = newZ; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object other) { return other is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z); }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
		public override string ToString() { return "(" + Vector2.Fmt(x) + ", " + Vector2.Fmt(y) + ", " + Vector2.Fmt(z) + ")"; }
	}

	/// <summary>A rotation. The game is 2D: only turns about z are modelled (x and y Euler angles are ignored).</summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion Euler(float x, float y, float z) { return FromZ(z); }
		public static Quaternion Euler(Vector3 euler) { return FromZ(euler.z); }

		internal static Quaternion FromZ(float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			return new Quaternion(0f, 0f, (float)Math.Sin(half), (float)Math.Cos(half));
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
			set { this = FromZ(value.z); }
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return FromZ(a.zAngle + b.zAngle); }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double r = q.zAngle * Math.PI / 180.0;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			return new Vector3(c * v.x - s * v.y, s * v.x + c * v.y, v.z);
		}

		public override string ToString() { return "(0, 0, " + Vector2.Fmt(zAngle) + ")"; }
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
		public Vector2 center { get { return new Vector2(x + width / 2f, y + height / 2f); } }
		public Vector2 position { get { return new Vector2(x, y); } }
		public Vector2 size { get { return new Vector2(width, height); } }

		public void Set(float newX, float newY, float newWidth, float newHeight)
		{
			x = newX; y = newY; width = newWidth; height = newHeight;
		}

		// As in Unity: xMin and yMin inclusive, xMax and yMax exclusive.
		public bool Contains(Vector2 point)
		{
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public bool Contains(Vector3 point) { return Contains(new Vector2(point.x, point.y)); }

		public bool Overlaps(Rect other)
		{
			return other.xMax > xMin && other.xMin < xMax && other.yMax > yMin && other.yMin < yMax;
		}

		public override string ToString()
		{
			return "(x:" + Vector2.Fmt(x) + ", y:" + Vector2.Fmt(y) + ", width:" + Vector2.Fmt(width) + ", height:" + Vector2.Fmt(height) + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; this.a = 1f; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color clear { get { return new Color(0f, 0f, 0f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.921568632f, 0.0156862754f, 1f); } }

		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public override bool Equals(object other) { return other is Color c && c == this; }
		public override int GetHashCode() { return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1); }
		public override string ToString()
		{
			return "RGBA(" + r.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ g.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ b.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ a.ToString("F3", System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float NegativeInfinity = float.NegativeInfinity;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static float Clamp(float v, float min, float max) { return v < min ? min : (v > max ? max : v); }
		public static int Clamp(int v, int min, int max) { return v < min ? min : (v > max ? max : v); }
		public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1920929E-07f * 8f); }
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

		public static float value { get { return Range(0f, 1f); } }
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
		/// <summary>Scaled game time since the last Reset.</summary>
		public static float time { get { return (float)World.time; } }
	}

	public enum Space { World = 0, Self = 1 }

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319
	}

	[Flags]
	public enum RigidbodyConstraints2D
	{
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezePosition = 3,
		FreezeRotation = 4,
		FreezeAll = 7
	}

	public enum ForceMode2D { Force = 0, Impulse = 1 }
}

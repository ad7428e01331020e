// Stand-in for the Unity engine (UnityEngine): the value types, time, random numbers and the log,
// as far as the game's scripts call them.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 left => new Vector3 (-1, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b) {
			var d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		internal static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		// Unity's order: about z, then x, then y, in degrees.
		internal static Quaternion Euler (Vector3 degrees) {
			Quaternion Axis (float ax, float ay, float az, float deg) {
				var h = deg * (float)Math.PI / 360f;
				var s = (float)Math.Sin (h);
				return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
			}
			return Multiply (Axis (0, 1, 0, degrees.y), Multiply (Axis (1, 0, 0, degrees.x), Axis (0, 0, 1, degrees.z)));
		}
		internal static Quaternion Multiply (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		internal static Vector3 Rotate (Quaternion q, Vector3 v) {
			var r = Multiply (Multiply (q, new Quaternion (v.x, v.y, v.z, 0)), new Quaternion (-q.x, -q.y, -q.z, q.w));
			return new Vector3 (r.x, r.y, r.z);
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			var sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1f : 1f;
			var q = new Quaternion (a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			var n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color (1, 0, 0, 1);
		public static Color yellow => new Color (1, 0.92f, 0.016f, 1);
		public static Color white => new Color (1, 1, 1, 1);
	}

	public enum Space { World, Self }

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	// Integer ranges leave the maximum out, as in Unity.
	public static class Random {
		static readonly System.Random source = new System.Random ();
		public static int Range (int min, int max) { return min >= max ? min : source.Next (min, max); }
		public static int RandomRange (int min, int max) { return Range (min, max); }
	}

	public static class Mathf {
		public static float Round (float f) { return (float)Math.Round (f); }
	}

	// The log is the console; there is no scene view for rays to be drawn in.
	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
}

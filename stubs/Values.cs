// Stand-in for the Unity 4 engine's value types and maths (namespace UnityEngine): only what the game calls.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		// Degrees, turned about z, then x, then y, each in 0 to 360.
		public Vector3 eulerAngles { get {
			float toDegrees = 180 / Mathf.PI;
			float pitch = (float)Math.Asin(Mathf.Clamp(-2 * (y * z - w * x), -1, 1)) * toDegrees;
			float yaw = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)) * toDegrees;
			float roll = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)) * toDegrees;
			return new Vector3((pitch + 360) % 360, (yaw + 360) % 360, (roll + 360) % 360);
		} }

		public static Quaternion Euler(float x, float y, float z) {
			float toHalfRadians = Mathf.PI / 360;
			float sx = Mathf.Sin(x * toHalfRadians), cx = Mathf.Cos(x * toHalfRadians);
			float sy = Mathf.Sin(y * toHalfRadians), cy = Mathf.Cos(y * toHalfRadians);
			float sz = Mathf.Sin(z * toHalfRadians), cz = Mathf.Cos(z * toHalfRadians);
			return new Quaternion { x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz, z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz };
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static Color black { get { return new Color { a = 1 }; } }
		public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }

		public static Color Lerp(Color from, Color to, float t) {
			t = Mathf.Clamp(t, 0, 1);
			return new Color { r = from.r + (to.r - from.r) * t, g = from.g + (to.g - from.g) * t, b = from.b + (to.b - from.b) * t, a = from.a + (to.a - from.a) * t };
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public static float Abs(float f) { return Math.Abs(f); }
		/// <summary>
		/// Math.Clamp throws when min is above max, unlike Unity's Mathf.Clamp, which does not
		/// throw.
		/// </summary>
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		// Goes from 0 up to length and back down, over and over.
		public static float PingPong(float t, float length) {
			t = t - (float)Math.Floor(t / (length * 2)) * length * 2;
			return length - Math.Abs(t - length);
		}
	}

	public static class Random {
		static System.Random numbers = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return numbers.Next(min, max);
		}
	}
}

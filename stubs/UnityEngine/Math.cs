// A stand-in for the Unity engine, which no registry serves: its vectors, rotations and game time,
// with the engine's conventions (left-handed, y up, z forward; Euler angles apply z, then x, then y).
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 down => new Vector3 (0, -1, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion Euler (float x, float y, float z) { return Turn (0, 1, 0, y) * Turn (1, 0, 0, x) * Turn (0, 0, 1, z); }

		static Quaternion Turn (float ax, float ay, float az, float degrees) {
			float s = (float)Math.Sin (degrees * Math.PI / 360);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (degrees * Math.PI / 360));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var p = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (p.x, p.y, p.z);
		}

		/// <summary>The angles, each from 0 to 360, that Euler turns back into this rotation.</summary>
		public Vector3 eulerAngles => new Vector3 (Mathf.Deg (Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
			Mathf.Deg (Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
			Mathf.Deg (Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }

		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			return Lerp (a, a + (delta > 180 ? delta - 360 : delta), t);
		}

		internal static float Deg (double radians) { return (float)((radians * 180 / Math.PI % 360 + 360) % 360); }
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/60 s, the step MonoBehaviour.Frame advances; Unity measures deltaTime anew
		/// each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}

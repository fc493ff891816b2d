// A plain stand-in for the Unity engine's vector and rotation types; System.Numerics does the math.
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator - (Vector3 a) { return a * -1; }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { return ((N.Vector3)(a - b)).Length (); }
		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3 (v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }
	}

	public struct Quaternion {
		N.Quaternion q;
		Quaternion (N.Quaternion q) { this.q = q; }
		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			return new Quaternion (N.Quaternion.CreateFromAxisAngle (N.Vector3.Normalize (axis), angle * System.MathF.PI / 180));
		}
		// The rotation that faces along forward, keeping up above.
		public static Quaternion LookRotation (Vector3 forward) {
			float yaw = System.MathF.Atan2 (forward.x, forward.z);
			float pitch = System.MathF.Atan2 (-forward.y, System.MathF.Sqrt (forward.x * forward.x + forward.z * forward.z));
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (yaw, pitch, 0));
		}
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion (N.Quaternion.Slerp (a.q, b.q, System.Math.Clamp (t, 0, 1)));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion (a.q * b.q); }
		public static Vector3 operator * (Quaternion r, Vector3 v) { return N.Vector3.Transform (v, r.q); }
	}
}

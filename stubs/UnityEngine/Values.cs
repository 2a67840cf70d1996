// A plain stand-in for the Unity engine: vectors, rotation and colour.
namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 { x = v.x, y = v.y };
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString () {
			// Prints each float in full, e.g. (10, 0, 0), where Unity rounds to a fixed number of
			// decimals.
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color red { get { return new Color(1, 0, 0); } }

		public static Color Lerp (Color from, Color to, float t) {
			t = System.Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t) { a = from.a + (to.a - from.a) * t };
		}
	}
}

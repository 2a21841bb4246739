// Stand-in for the Unity engine's values, input, logging, level loading and attributes: only what the game's
// scripts and the example host call.
using System;

namespace UnityEngine {

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color white { get { return new Color(1, 1, 1); } }

		public static Color operator + (Color x, Color y) {
			return new Color(x.r + y.r, x.g + y.g, x.b + y.b) { a = x.a + y.a };
		}

		public static Color operator * (Color c, float f) {
			return new Color(c.r * f, c.g * f, c.b * f) { a = c.a * f };
		}

		public static Color operator * (float f, Color c) {
			return c * f;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator == (Rect a, Rect b) {
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator != (Rect a, Rect b) {
			return !(a == b);
		}
	}

	public enum WrapMode { Default, Loop }

	public enum KeyCode { A, D, S, W, X, JoystickButton2, JoystickButton18 }

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Input {
		public static bool GetKey (KeyCode key) {
			return Engine.keys.Contains(key);
		}

		public static float GetAxis (string axisName) {
			float value;
			// An axis that was never set reads as 0 here, whereas Unity throws for an axis not
			// defined in its input settings.
			Engine.axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		// Records the level asked for; the host builds it.
		public static void LoadLevel (string name) {
			Engine.levelToLoad = name;
		}
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// Ignores the type, so AddComponent adds nothing more, whereas Unity also adds the
		/// required component.
		/// </summary>
		public RequireComponent (Type requiredComponent) {}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {}
	}

	public class ExecuteInEditMode : Attribute {}
}

/**
UnityEngine
-----------
Stands in for the Unity engine, which no registry serves and is not rebuilt:
just what GyroRotate calls and what a host sets.

**/
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 right => new Vector3 (1, 0, 0);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion (0, 0, 0, 1);
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle * MathF.PI / 360, sin = MathF.Sin (half);
			return new Quaternion (axis.x * sin, axis.y * sin, axis.z * sin, MathF.Cos (half));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public override string ToString () => $"({x:F5}, {y:F5}, {z:F5}, {w:F5})";
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 right { get { var q = rotation; return new Vector3 (1 - 2 * (q.y * q.y + q.z * q.z), 2 * (q.x * q.y + q.w * q.z), 2 * (q.x * q.z - q.w * q.y)); } }
		// GyroRotate pivots only on its own position, so the position stays.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) { rotation = Quaternion.AngleAxis (angle, axis) * rotation; }
	}

	public class MonoBehaviour {
		public Transform transform = new Transform ();
	}

	public class Gyroscope {
		public bool present = true;
		bool on;
		public bool enabled { get => on && present; set => on = value; }
		public Vector3 rotationRate, gravity;
		public Quaternion attitude;
	}

	public static class Input {
		public static Gyroscope gyro = new Gyroscope ();
		public static string[] keys = { };
		/// <summary>
		/// Unity reads the live keyboard and throws for an unknown key name, while this stub
		/// returns true only when the name is listed in keys.
		/// </summary>
		public static bool GetKey (string name) => Array.IndexOf (keys, name) >= 0;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		/// <summary>
		/// Unity records this as an error entry in its log, while this stub prints it to standard
		/// output exactly as Log does.
		/// </summary>
		public static void LogError (object message) => Console.WriteLine (message);
	}
}

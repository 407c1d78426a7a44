// Stands in for the Unity engine, with no physics: only what src/ and example/ call.
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new() { x = v.X, y = v.Y, z = v.Z };
		public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);
		public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, Math.Clamp(t, 0, 1));
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
		public static implicit operator Quaternion(N.Quaternion q) => new() { x = q.X, y = q.Y, z = q.Z, w = q.W };
		public static Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians);
		public static Quaternion LookRotation(Vector3 forward, Vector3 up) => N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(default, -(N.Vector3)forward, up));
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp(a, b, Math.Clamp(t, 0, 1));
		const float Radians = MathF.PI / 180;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = N.Quaternion.Identity;
		public Quaternion localRotation => rotation;
		public Vector3 forward => Turn(0, 0, 1);
		public Vector3 up => Turn(0, 1, 0);
		N.Vector3 Turn(float x, float y, float z) => N.Vector3.Transform(new(x, y, z), rotation);
		public Vector3 TransformPoint(float x, float y, float z) => (N.Vector3)position + Turn(x, y, z);
		public void Rotate(float x, float y, float z) { rotation = (N.Quaternion)rotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target, Vector3 up) { rotation = Quaternion.LookRotation(target.position - position, up); }
		public Vector3 localEulerAngles {
			get { var f = forward; return new() { x = Degrees(MathF.Asin(-f.y)), y = Degrees(MathF.Atan2(f.x, f.z)), z = Degrees(MathF.Atan2(Turn(1, 0, 0).Y, up.y)) }; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Rigidbody : MonoBehaviour {
		public Vector3 position => transform.position;
		/// <summary>
		/// Moves the transform at once, whereas Unity applies MovePosition at the next physics
		/// step.
		/// </summary>
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class GameObject {
		public int layer;
		public Transform transform = new();
		List<MonoBehaviour> components = new();
		public T AddComponent<T>() where T : MonoBehaviour, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Collision {
		public GameObject gameObject;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 here; Unity's deltaTime changes from frame to frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Input {
		public static string held = "";
		/// <summary>
		/// A name counts as held if it occurs anywhere in the held string, so "wa" holds both w and
		/// a; Unity reads the keyboard and throws on unknown names.
		/// </summary>
		public static bool GetKey(string name) => held.Contains(name);
	}
}

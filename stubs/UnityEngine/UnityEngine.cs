// Stand-in for the Unity engine: what the scripts call, and a scene that the host plays frame by frame.
namespace UnityEngine;

public enum SendMessageOptions { DontRequireReceiver }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 forward => new Vector3(0, 0, 1);
	public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
}

public struct Quaternion {
	public Vector3 eulerAngles;
}

public struct Ray {
	public Vector3 origin, direction;
}

public struct RaycastHit {
	public Vector3 point;
}

public class Collision {
	public GameObject other;
}

public static class Time {
	public static float deltaTime = 0.02f, time;
}

public static class Input {
	public static HashSet<string> keys = new();
	public static Dictionary<string, float> axes = new();
	public static HashSet<int> buttonsDown = new();
	public static Vector3 mousePosition;
	public static bool GetKey(string name) => keys.Contains(name);
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
}

public static class Physics {
	/// <summary>
	/// Only the ground plane y = 0 can be hit here, whatever colliders exist, unlike Unity, which
	/// casts the ray against colliders.
	/// </summary>
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		float t = -ray.origin.y / ray.direction.y;
		hit = new RaycastHit { point = ray.origin + ray.direction * t };
		return t >= 0 && t < float.PositiveInfinity;
	}
}

public class Object {
	public static void Destroy(Object obj, float t) {
		var g = (GameObject)obj;
		g.destroyAt = Math.Min(g.destroyAt, Time.time + t);
	}
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var o = (GameObject)original;
		var g = new GameObject(o.name);
		// The clone is always active, even when the original is inactive, unlike Unity, where the
		// copy keeps the original's active state.
		g.components = o.components.Select(c => { var k = (Component)c.MemberwiseClone(); k.gameObject = g; return k; }).ToList();
		g.transform.position = position;
		g.transform.rotation = rotation;
		return g;
	}
}

public class GameObject : Object {
	public string name;
	public bool active = true;
	internal float destroyAt = float.PositiveInfinity;
	internal List<Component> components = new();
	public GameObject(string name) { this.name = name; AddComponent<Transform>(); Scene.objects.Add(this); }
	public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public Transform transform => GetComponent<Transform>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
	public void SendMessage(string methodName, object value, SendMessageOptions options) {
		foreach (var s in components.OfType<MonoBehaviour>()) s.Call(methodName, value);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => gameObject.rigidbody;
	public ParticleEmitter particleEmitter => gameObject.particleEmitter;
}

public class MonoBehaviour : Component {
	internal void Call(string methodName, object value) {
		var m = GetType().GetMethod(methodName);
		// GetMethod finds only public methods, so private Start, Update or message handlers are
		// never called here, unlike Unity, which calls private ones too.
		m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
	}
}

public class Rigidbody : Component {
	public Vector3 velocity;
	public bool freezeRotation;
}

public class ParticleEmitter : Component {
	public bool emit;
}

public class SphereCollider : Component {
	public float radius = 0.5f;
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 localPosition { get => position; set => position = value; }
	public Vector3 eulerAngles {
		get {
			var e = rotation.eulerAngles;
			float Read(float a) => (a % 360 + 360) % 360;
			return new Vector3(Read(e.x), Read(e.y), Read(e.z));
		}
		set => rotation.eulerAngles = value;
	}
	public void Translate(float x, float y, float z) { position += TransformDirection(new Vector3(x, y, z)); }
	public void LookAt(Vector3 target) {
		var d = target - position;
		eulerAngles = new Vector3((float)(Math.Atan2(-d.y, new Vector3(d.x, 0, d.z).magnitude) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
	}
	public Vector3 TransformDirection(Vector3 v) {
		var e = rotation.eulerAngles;
		Turn(ref v.x, ref v.y, e.z);
		Turn(ref v.y, ref v.z, e.x);
		Turn(ref v.z, ref v.x, e.y);
		return v;
	}
	static void Turn(ref float a, ref float b, float degrees) {
		double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r), t = a;
		a = (float)(a * c - b * s);
		b = (float)(t * s + b * c);
	}
}

public class Camera : Component {
	public static Camera mainCamera;
	public Ray ScreenPointToRay(Vector3 position) {
		var f = (float)Math.Tan(Math.PI / 6) / 240;
		return new Ray { origin = transform.position, direction = transform.TransformDirection(new Vector3((position.x - 320) * f, (position.y - 240) * f, 1)) };
	}
}

public static class Scene {
	public static List<GameObject> objects = new();
	static HashSet<Component> started = new();
	public static void Frame() {
		var play = objects.Where(o => o.active).ToList();
		foreach (var s in play.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(started.Add).ToList()) s.Call("Start", null);
		foreach (var o in play) o.SendMessage("Update", null, 0);
		// Velocity alone moves a body here, with no gravity, unlike Unity, where a Rigidbody uses
		// gravity by default.
		foreach (var r in play.Select(o => o.rigidbody).Where(r => r != null)) r.transform.position += r.velocity * Time.deltaTime;
		foreach (var a in play)
			foreach (var b in play)
				if (a != b && a.GetComponent<SphereCollider>() is SphereCollider p && b.GetComponent<SphereCollider>() is SphereCollider q && (a.rigidbody ?? b.rigidbody) != null && (a.transform.position - b.transform.position).magnitude < p.radius + q.radius)
					a.SendMessage("OnCollisionEnter", new Collision { other = b }, 0);
		Input.buttonsDown.Clear();
		Time.time += Time.deltaTime;
		objects.RemoveAll(o => o.destroyAt <= Time.time);
	}
}

// Stand-in for the Unity engine: the parts of UnityEngine and UnityEngine.UI that the scripts and the example call,
// with a frame loop that the example drives. It draws nothing, plays nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	// The frame loop and the loaded scene; the example registers the scenes' builders and calls Step.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static string pending;
		static int frame;
		static List<(MonoBehaviour b, IEnumerator e, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)> ();

		static IEnumerable<MonoBehaviour> Live () =>
			objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components).OfType<MonoBehaviour> ();

		public static void Step () {
			Time.time = ++frame * Time.deltaTime;
			Begin ();
			Each ("FixedUpdate");
			Each ("Update");
			foreach (var c in coroutines.Where (c => c.at <= Time.time + 0.001f).ToList ()) {
				coroutines.Remove (c);
				Resume (c.b, c.e);
			}
			if (pending != null) {
				Application.loadedLevelName = pending;
				pending = null;
				objects.Clear ();
				coroutines.Clear ();
				scenes[Application.loadedLevelName] ();
				Step ();
			}
		}

		// A behaviour disabled or hidden earlier in the same pass is skipped.
		static void Each (string message) {
			foreach (var b in Live ().ToList ())
				if (b.enabled && b.gameObject.activeInHierarchy) Call (b, message);
		}

		// Main is the load-time method as UnityScript named it; Start follows once the behaviour is enabled.
		static void Begin () {
			foreach (var b in Live ().ToList ()) {
				if (!b.awake) { b.awake = true; Call (b, "Main"); }
				if (!b.started && b.enabled) { b.started = true; Call (b, "Start"); }
			}
		}

		public static bool Call (MonoBehaviour b, string name, params object[] args) {
			var m = b.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || m.GetParameters ().Length != args.Length) return false;
			try {
				if (m.Invoke (b, args) is IEnumerator e) Resume (b, e);
			} catch (TargetInvocationException x) {
				Console.Error.WriteLine (x.InnerException);
			}
			return true;
		}

		internal static void Resume (MonoBehaviour b, IEnumerator e) {
			try {
				if (e.MoveNext ()) coroutines.Add ((b, e, Time.time + (e.Current is WaitForSeconds w ? w.seconds : Time.deltaTime)));
			} catch (Exception x) {
				Console.Error.WriteLine (x);
			}
		}
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public Component GetComponent (Type type) => components.FirstOrDefault (type.IsInstanceOfType);

		public void SendMessage (string methodName) {
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				received |= Engine.Call (b, methodName);
			if (!received) Console.Error.WriteLine ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T[] GetComponents<T> () => gameObject.components.OfType<T> ().ToArray ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;
		public void StartCoroutine (IEnumerator routine) { Engine.Resume (this, routine); }
	}

	public class Transform : Component {
		/// <summary>
		/// position and localPosition are independent fields here, whereas in Unity setting one
		/// moves the other through the parent.
		/// </summary>
		public Vector3 position, localPosition, eulerAngles;
		public Transform parent;

		public Vector3 TransformDirection (Vector3 d) {
			float r = eulerAngles.z * MathF.PI / 180;
			return new Vector3 (d.x * MathF.Cos (r) - d.y * MathF.Sin (r), d.x * MathF.Sin (r) + d.y * MathF.Cos (r), d.z);
		}

		public void Rotate (float x, float y, float z) {
			// The % keeps the sign, so a negative turn gives a negative angle, while Unity's
			// eulerAngles reads back between 0 and 360.
			eulerAngles = new Vector3 ((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up => new Vector2 (0, 1);
		/// <summary>
		/// A zero vector gives NaN here, while Unity's normalized returns zero.
		/// </summary>
		public Vector2 normalized => this * (1 / MathF.Sqrt (x * x + y * y));
		public static Vector2 operator - (Vector2 a) => new Vector2 (-a.x, -a.y);
		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Color {
		public float r, g, b;
		public static Color red => new Color { r = 1 };
		public static Color green => new Color { g = 1 };
		public static Color blue => new Color { b = 1 };
	}

	public static class Debug {
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public static class Mathf {
		public static float Round (float f) => MathF.Round (f);
	}

	public static class Time {
		/// <summary>
		/// Fixed at 0.02 s, with FixedUpdate and Update run once per Step; in Unity deltaTime
		/// varies and FixedUpdate keeps its own rate.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static float time;
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask m) => m.value;
		public static implicit operator LayerMask (int v) => new LayerMask { value = v };
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "ground" };
		public static int NameToLayer (string name) => Array.IndexOf (layers, name);
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public static implicit operator bool (RaycastHit2D hit) => hit.collider != null;
	}

	// A collider is a box of the given size around its object's position.
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2 (1, 1);
	}

	public static class Physics2D {
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			// Returns the first box hit in object order, ignoring rotation and disabled colliders
			// alike; Unity skips disabled colliders and returns the closest hit.
			foreach (var c in Engine.objects.Where (g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0).SelectMany (g => g.components).OfType<Collider2D> ()) {
				Vector2 p = c.transform.position, d = end - start;
				float t0 = 0, t1 = 1;
				bool Slab (float s, float dir, float centre, float half) {
					if (MathF.Abs (dir) < 1e-6f) return MathF.Abs (s - centre) <= half;
					float a = (centre - half - s) / dir, b = (centre + half - s) / dir;
					t0 = MathF.Max (t0, MathF.Min (a, b));
					t1 = MathF.Min (t1, MathF.Max (a, b));
					return t0 <= t1;
				}
				if (Slab (start.x, d.x, p.x, c.size.x / 2) && Slab (start.y, d.y, p.y, c.size.y / 2)) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D ();
		}

		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance, int layerMask) =>
			Linecast (origin, origin + direction.normalized * distance, layerMask);
	}

	public class Rigidbody2D : Component {
		public Vector2 centerOfMass;
	}

	public struct JointMotor2D {
		public float motorSpeed;
	}

	public struct JointAngleLimits2D {
		public float min, max;
	}

	public class Joint2D : Behaviour {
		public bool useMotor;
		public JointMotor2D motor;
	}

	public class WheelJoint2D : Joint2D { }

	public class HingeJoint2D : Joint2D {
		public JointAngleLimits2D limits;
	}

	public class AudioClip { }

	public class AudioSource : Behaviour {
		public bool isPlaying, mute;
		public float pitch = 1;
		public int oneShots;
		public void Play () { isPlaying = true; }
		public void PlayOneShot (AudioClip clip, float volumeScale) { oneShots++; }
	}

	public class PhysicMaterial {
		public float bounciness;
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only and lost at exit, while Unity saves them to disk.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { values[key] = value; }
		public static int GetInt (string key) => values.GetValueOrDefault (key);
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application {
		public static bool isPlaying = true;
		public static string loadedLevelName;

		// Takes effect at the end of the frame; the new scene then runs its first frame.
		public static void LoadLevel (string name) {
			if (Engine.scenes.ContainsKey (name)) Engine.pending = name;
			else Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
		}

		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
		/// <summary>
		/// Only clears isPlaying, which the example's loop reads; in Unity isPlaying is read-only
		/// and Quit closes the player.
		/// </summary>
		public static void Quit () { isPlaying = false; }
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }
}

// Stand-in for the Unity engine, not Unity: only the members these scripts, the start and the tests
// call, with a plain frame loop (Engine), axis-aligned box physics and no renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

	public class Object {
		public string name;

		// The object goes at the end of the frame; these scripts destroy only game objects.
		public static void Destroy(Object obj) {
			Engine.doomed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool self = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool activeSelf { get { return self; } }
		// Active only while every parent is active too.
		public bool activeInHierarchy {
			get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) {
			// No OnEnable or OnDisable is sent, unlike Unity.
			self = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake is sent at once, even when the object is inactive, unlike Unity, which holds
			// it until the object is first active.
			Engine.Send(component, "Awake", null);
			return component;
		}
		public T GetComponent<T>() where T : class {
			foreach (Component component in components)
				if (component is T)
					return component as T;
			return null;
		}
		// Finds an active object by name.
		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public new string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
		// This object's and its active children's components of type T.
		public T[] GetComponentsInChildren<T>() where T : class {
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}
		static void Collect<T>(Transform node, List<T> found) where T : class {
			if (!node.gameObject.activeInHierarchy)
				return;
			foreach (Component component in node.gameObject.components)
				if (component is T)
					found.Add(component as T);
			foreach (Transform child in node.children)
				Collect(child, found);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}
		// Runs at once to the first yield; the rest resumes in later frames.
		public void StartCoroutine(IEnumerator routine) {
			Routine running = new Routine();
			running.owner = this;
			running.steps = routine;
			running.frame = Engine.frame;
			if (running.Next())
				Engine.routines.Add(running);
		}
		public void StartCoroutine(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			StartCoroutine((IEnumerator)method.Invoke(this, null));
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator steps;
		public int frame;
		public float wait;

		public bool Next() {
			if (!steps.MoveNext())
				return false;
			WaitForSeconds seconds = steps.Current as WaitForSeconds;
			wait = seconds == null ? 0 : seconds.seconds;
			return true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		// Counted in scaled time.
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		const float Degrees = (float)(Math.PI / 180);
		/// <summary>
		/// A world position that ignores the parent: moving a parent leaves its children where they
		/// are, and TransformDirection uses only this transform's own rotation. In Unity, children
		/// follow their parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal N.Quaternion rotation = N.Quaternion.Identity;
		internal List<Transform> children = new List<Transform>();
		Transform up;

		// Unity's order: z, then x, then y. Nothing here reads the angles back.
		public Vector3 eulerAngles {
			set { rotation = N.Quaternion.CreateFromYawPitchRoll(value.y * Degrees, value.x * Degrees, value.z * Degrees); }
		}
		public Transform parent {
			get { return up; }
			set {
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (up != null)
					up.children.Add(this);
			}
		}
		public Vector3 TransformDirection(Vector3 direction) {
			return Vector3.From(N.Vector3.Transform(direction.Numerics(), rotation));
		}
		// Moves along the object's own axes.
		public void Translate(Vector3 translation) {
			position = position + TransformDirection(translation);
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.Numerics()), angle * Degrees);
			position = point + Vector3.From(N.Vector3.Transform((position - point).Numerics(), turn));
			rotation = turn * rotation;
		}
		public Transform FindChild(string name) {
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector for
		/// a near-zero magnitude.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }
		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Lerp(0, 1, t);
		}
		// Never overshoots the target.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toward = target - current;
			float distance = toward.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toward / distance * maxDistanceDelta;
		}
		internal N.Vector3 Numerics() {
			return new N.Vector3(x, y, z);
		}
		internal static Vector3 From(N.Vector3 v) {
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Max(0, Math.Min(1, t));
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	// A box centred on its transform's position.
	public class Collider : Component {
		/// <summary>
		/// The box stays aligned to the world axes and ignores rotation and localScale, unlike a
		/// Unity BoxCollider, which turns and scales with its transform. Faces that only touch do
		/// not count as overlapping.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other) {
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs(transform.position[axis] - other.transform.position[axis]) * 2 >= size[axis] + other.size[axis])
					return false;
			return true;
		}
		// Where a ray from outside enters the box, by the slab method.
		internal bool Enter(Vector3 origin, Vector3 direction, out float distance) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				float low = transform.position[axis] - size[axis] / 2, high = transform.position[axis] + size[axis] / 2;
				if (direction[axis] == 0) {
					if (origin[axis] < low || origin[axis] > high)
						far = float.NegativeInfinity;
					continue;
				}
				float first = (low - origin[axis]) / direction[axis], second = (high - origin[axis]) / direction[axis];
				near = Math.Max(near, Math.Min(first, second));
				far = Math.Min(far, Math.Max(first, second));
			}
			distance = near;
			return near > 0 && near <= far;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		/// <summary>
		/// Stored only: nothing moves a body, so gravity, velocity and isKinematic have no effect
		/// here, unlike Unity.
		/// </summary>
		public bool useGravity = true;
	}

	public class Collision {
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }

		internal Collision(Collider collider) {
			this.collider = collider;
		}
	}

	public static class Physics {
		// The nearest active box that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (Collider box in Engine.Boxes()) {
				float distance;
				if (box.Enter(origin, direction.normalized, out distance) && distance <= nearest) {
					nearest = distance;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}
	}

	// Orthographic: one world unit a pixel, from its position along its forward.
	public class Camera : Behaviour {
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position + transform.TransformDirection(new Vector3(position.x, position.y, 0)), transform.TransformDirection(Vector3.forward));
		}
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Component {
		public Color color = Color.white;
	}

	public class RuntimeAnimatorController : Object {
	}

	public class Animator : Behaviour {
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class EllipsoidParticleEmitter : Component {
		public float minSize, maxSize;
	}

	// It plays from the start, as on awake, and nothing stops it: one ray a frame along its
	// forward stands for its particles.
	public class ParticleSystem : Component {
		public float startSize = 1, startSpeed = 5, startLifetime = 5;

		// There are no particles to clear.
		public void Clear() {
		}
		// It is already playing.
		public void Play() {
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Every frame counts as 1/60 of a second, unlike Unity, where deltaTime is the measured
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.frameLength * timeScale; } }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public enum KeyCode { Escape, P, R, T, Y }

	// Fed by the host through Engine.
	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
		internal static bool tapped;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) {
			return held.Contains(key) || down.Contains(key);
		}
		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}
		public static bool GetMouseButtonUp(int button) {
			return button == 0 && tapped;
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// Done at the end of the frame.
		public static void LoadLevel(string name) {
			if (Engine.scenes.Contains(name))
				Engine.load = Engine.scenes.IndexOf(name);
			else
				Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build settings");
		}
		public static void LoadLevel(int index) {
			if (index >= 0 && index < Engine.scenes.Count)
				LoadLevel(Engine.scenes[index]);
			else
				Debug.Log("Scene " + index + " couldn't be loaded: it is not in the build settings");
		}
		public static void OpenURL(string url) {
			Console.WriteLine("Open " + url);
		}
	}

	public static class Debug {
		// The player log.
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
		// Nothing to draw: there is no renderer.
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) {
		}
	}

	// The stand-in's own frame loop and the host's calls into it.
	public static class Engine {
		// The build settings: scene names by index, and the host's code that builds a scene.
		public static List<string> scenes = new List<string>();
		public static Action<string> build;
		internal const float frameLength = 1f / 60f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static int frame;
		internal static int load = -1;
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Step() {
			frame++;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component component in go.components)
					if (component is MonoBehaviour)
						scripts.Add((MonoBehaviour)component);
			foreach (MonoBehaviour script in scripts)
				if (!script.started && Runs(script)) {
					script.started = true;
					Send(script, "Start", null);
				}
			foreach (MonoBehaviour script in scripts)
				if (script.started && Runs(script))
					Send(script, "Update", null);
			foreach (Routine routine in routines.ToArray()) {
				if (routine.frame == frame)
					continue;
				if (!routine.owner.gameObject.activeInHierarchy)
					routines.Remove(routine);
				else if ((routine.wait -= Time.deltaTime) <= 0 && !routine.Next())
					routines.Remove(routine);
			}
			// Only enter messages are sent. There is no OnTriggerStay, OnTriggerExit,
			// OnCollisionStay or OnCollisionExit, unlike Unity.
			Contacts();
			Particles();
			foreach (GameObject go in doomed)
				Remove(go);
			doomed.Clear();
			if (load >= 0)
				Load();
			Input.down.Clear();
			Input.tapped = false;
		}
		public static void Step(int frames) {
			for (int i = 0; i < frames; i++)
				Step();
		}
		// A key pressed and let go within the next frame.
		public static void Press(KeyCode key) {
			Input.down.Add(key);
		}
		public static void Hold(KeyCode key) {
			Input.down.Add(key);
			Input.held.Add(key);
		}
		public static void Release(KeyCode key) {
			Input.held.Remove(key);
		}
		// A touch at a screen point, let go within the next frame.
		public static void Tap(float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.tapped = true;
		}
		// A new run: no objects, saved values, input or frozen time.
		public static void Reset() {
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			touching.Clear();
			load = -1;
			PlayerPrefs.ints.Clear();
			Input.down.Clear();
			Input.held.Clear();
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		static bool Runs(MonoBehaviour script) {
			return script.enabled && script.gameObject.activeInHierarchy;
		}
		internal static void Send(Component target, string message, object argument) {
			string key = target.GetType().FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method)) {
				method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = method;
			}
			if (method != null)
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { argument });
		}
		static void SendAll(GameObject go, string message, object argument) {
			foreach (Component component in go.components.ToArray())
				if (component is MonoBehaviour)
					Send(component, message, argument);
		}
		internal static List<Collider> Boxes() {
			List<Collider> boxes = new List<Collider>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component component in go.components)
						if (component is Collider)
							boxes.Add((Collider)component);
			return boxes;
		}
		// A box of an object with a Rigidbody that starts to overlap another box.
		static void Contacts() {
			List<Collider> boxes = Boxes();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					Collider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null || !a.Overlaps(b))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair))
						continue;
					if (a.isTrigger || b.isTrigger) {
						SendAll(a.gameObject, "OnTriggerEnter", b);
						SendAll(b.gameObject, "OnTriggerEnter", a);
					} else {
						SendAll(a.gameObject, "OnCollisionEnter", new Collision(b));
						SendAll(b.gameObject, "OnCollisionEnter", new Collision(a));
					}
				}
			touching = now;
		}
		static void Particles() {
			foreach (GameObject go in objects.ToArray()) {
				ParticleSystem particles = go.GetComponent<ParticleSystem>();
				RaycastHit hit;
				if (particles != null && go.activeInHierarchy && Physics.Raycast(go.transform.position, go.transform.TransformDirection(Vector3.forward), out hit, float.PositiveInfinity))
					SendAll(go, "OnParticleCollision", hit.collider.gameObject);
			}
		}
		/// <summary>
		/// Neither this nor a scene load sends OnDestroy to the object's scripts, unlike Unity.
		/// </summary>
		static void Remove(GameObject go) {
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Remove(child.gameObject);
		}
		// Every object goes and the scene is built anew.
		static void Load() {
			string scene = scenes[load];
			Application.loadedLevel = load;
			Application.loadedLevelName = scene;
			load = -1;
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			routines.Clear();
			touching.Clear();
			build(scene);
		}
	}
}

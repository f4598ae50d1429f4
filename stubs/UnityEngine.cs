// Stands in for the Unity engine, which no registry serves: only the members that the game's scripts
// call, in Unity 4's API, plus Engine, which plays the frames that Unity's player loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	/// <summary>
	/// Not in Unity: the scene and its frame loop. Awake runs when a script is added, Start once before
	/// its first Update, then each frame moves the bodies, runs Update, resumes the coroutines whose
	/// wait is over, and removes what was destroyed.
	/// </summary>
	public static class Engine {
		const float frameTime = 1f / 60f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		/// <summary>A prefab: an object that is copied by Instantiate but never runs itself.</summary>
		public static GameObject Prefab (string name) {
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		/// <summary>Unloads the scene, as loading another would.</summary>
		public static void Clear () {
			scene.Clear();
			destroyed.Clear();
			routines.Clear();
		}

		public static void Play (float seconds) {
			for (int frame = (int)Math.Round(seconds / frameTime); frame > 0; frame--) {
				Frame();
			}
		}

		public static void Frame () {
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Object[] scripts = Object.FindObjectsOfType(typeof(MonoBehaviour));
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					script.Send("Start");
				}
			}
			// Bodies move once per frame by deltaTime under a fixed pull of 9.81, while Unity
			// steps 2D physics in fixed steps and scales gravity by each body's gravityScale.
			foreach (Rigidbody2D body in Object.FindObjectsOfType(typeof(Rigidbody2D))) {
				body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
			}
			foreach (MonoBehaviour script in scripts) {
				script.Send("Update");
			}
			foreach (Routine routine in routines.ToArray()) {
				// Only a destroyed owner ends a coroutine here. In Unity, deactivating the owner's
				// GameObject also stops its coroutines, but here they keep resuming.
				if (!scene.Contains(routine.owner.gameObject)) {
					routines.Remove(routine);
				} else if (Time.time >= routine.resumeAt) {
					Resume(routine);
				}
			}
			foreach (GameObject gameObject in destroyed) {
				scene.Remove(gameObject);
			}
			destroyed.Clear();
		}

		internal static void Destroy (GameObject gameObject) {
			destroyed.Add(gameObject);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume (Routine routine) {
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			// Unity's Destroy also removes a single component, but here the cast to GameObject
			// throws InvalidCastException for one.
			Engine.Destroy((GameObject)obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject(prefab.name + "(Clone)");
			clone.transform.localScale = prefab.transform.localScale;
			clone.transform.position = position;
			clone.transform.rotation = new N.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w);
			foreach (Component component in prefab.components) {
				if (!(component is Transform)) {
					clone.Add(component.CopyTo(clone));
				}
			}
			return clone;
		}

		/// <summary>The components of the given type on the scene's live, active objects.</summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in Engine.scene.ToArray()) {
				if (gameObject.activeSelf) {
					found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
				}
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name, params Type[] components) {
			this.name = name;
			activeSelf = true;
			Engine.scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (Type type in components) {
				AddComponent(type);
			}
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			return Add(component);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		internal Component Add (Component component) {
			components.Add(component);
			if (component is MonoBehaviour && Engine.scene.Contains(this)) {
				((MonoBehaviour)component).Send("Awake");
			}
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(component => component is T);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// A message that no script handles is dropped silently here, while Unity's SendMessage by
		/// default logs an error when no receiver is found.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray()) {
				if (component is MonoBehaviour) {
					((MonoBehaviour)component).Send(methodName);
				}
			}
		}

		/// <summary>The first live, active object of that name.</summary>
		public static GameObject Find (string name) {
			return Engine.scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		/// <summary>A copy with every field's value, on another object.</summary>
		internal Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		/// <summary>Calls the script's own method of that name, private or public, as Unity does.</summary>
		internal void Send (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke(this, null);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal N.Quaternion rotation = N.Quaternion.Identity;

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (Vector3 translation) {
			position += Turn(rotation, translation);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation *= N.Quaternion.CreateFromYawPitchRoll(yAngle * Degree, xAngle * Degree, zAngle * Degree);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new N.Vector3(axis.x, axis.y, axis.z)), angle * Degree);
			position = point + Turn(turn, position - point);
			rotation = turn * rotation;
		}

		const float Degree = MathF.PI / 180f;

		static Vector3 Turn (N.Quaternion turn, Vector3 vector) {
			N.Vector3 turned = N.Vector3.Transform(new N.Vector3(vector.x, vector.y, vector.z), turn);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5f;

		/// <summary>The first camera in the scene.</summary>
		public static Camera main {
			// Any camera qualifies here, whatever its tag, while Unity's Camera.main returns an
			// enabled camera tagged MainCamera.
			get {
				Object[] cameras = FindObjectsOfType(typeof(Camera));
				return cameras.Length == 0 ? null : (Camera)cameras[0];
			}
		}

		/// <summary>Orthographic: the view is orthographicSize * 2 units tall, as wide as the screen's aspect.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3(transform.position.x + (position.x / Screen.width * 2 - 1) * halfWidth,
				transform.position.y + (position.y / Screen.height * 2 - 1) * orthographicSize, transform.position.z + position.z);
		}
	}

	/// <summary>Mass 1: a force acts over one fixed step, and gravity pulls every frame.</summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public void AddForce (Vector2 force) {
			velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	public class ParticleSystem : Component {
	}

	public class Renderer : Component {
		/// <summary>
		/// This starts as null here, while Unity's renderers start on the "Default" sorting layer.
		/// </summary>
		public string sortingLayerName;
	}

	public class AudioClip : Object {
	}

	/// <summary>There is no sound device: PlayClipAtPoint keeps which clip was played where.</summary>
	public class AudioSource : Component {
		public static readonly List<KeyValuePair<AudioClip, Vector3>> played = new List<KeyValuePair<AudioClip, Vector3>>();

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			played.Add(new KeyValuePair<AudioClip, Vector3>(clip, position));
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	/// <summary>A 4:3 screen.</summary>
	public static class Screen {
		/// <summary>
		/// These sizes are fixed here, while Unity reports the actual window size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static float Range (float min, float max) {
			// NextSingle stays below 1, so max is never returned here, while Unity's float Range
			// can return max.
			return min + (max - min) * random.NextSingle();
		}

		/// <summary>The upper bound is left out.</summary>
		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}

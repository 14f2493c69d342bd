// Stand-in for the Unity 4 engine (namespace UnityEngine), not the engine itself: only the types and
// members that the game's scripts and the example call, doing plain work so the scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// Copies a GameObject, given it or one of its components, with copies of its components and their fields.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = Owner(original);
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components.Skip(1)) {
				Component made = (Component)Activator.CreateInstance(component.GetType());
				for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(made, field.GetValue(component));
				copy.Add(made);
			}
			foreach (Component component in copy.components.ToList()) PlayerLoop.Call(component, "Awake");
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		public static void Destroy(Object obj) {
			PlayerLoop.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			Owner(target).kept = true;
		}

		static GameObject Owner(Object obj) {
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept, live = true;

		public GameObject(string name) {
			this.name = name;
			transform = Add(new Transform());
			PlayerLoop.objects.Add(this);
		}

		internal T Add<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = Add(new T());
			if (live) PlayerLoop.Call(component, "Awake");
			return component;
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public void SendMessage(string methodName, object value) {
			PlayerLoop.Send(this, methodName, value);
		}

		public static GameObject Find(string name) {
			return PlayerLoop.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return PlayerLoop.objects.FirstOrDefault(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	// No parent/child hierarchy: localPosition is the position.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public void Translate(Vector3 translation) {
			position = position + translation;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	// Plays nothing; it counts the times it was played.
	public class AudioSource : Behaviour {
		public float pitch = 1;
		public AudioClip clip;
		public int timesPlayed;

		public void Play() {
			timesPlayed++;
		}
	}

	// A blank placeholder for a sound.
	public class AudioClip : Object {
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	public class Camera : Behaviour {
		public Color backgroundColor;
		public static Camera main {
			get {
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}
	}

	// A box of this size around the object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	// Its motion is set by whoever plays the scene's motor.
	public class CharacterController : Collider {
		public bool isGrounded;
		public Vector3 velocity;
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Space, Escape }

	public static class Time {
		public const float frameLength = 0.016f;
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime { get { return frameLength * timeScale; } }
	}

	// The keys of a frame go down on it and are held through it.
	public static class Input {
		public static bool GetKeyDown(string name) {
			return PlayerLoop.held.Contains(name);
		}

		public static bool GetKeyDown(KeyCode key) {
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static float GetAxis(string axisName) {
			string[] keys = axisName == "Horizontal" ? new[] { "a", "left", "d", "right" } : new[] { "s", "down", "w", "up" };
			return (keys.Skip(2).Any(PlayerLoop.held.Contains) ? 1 : 0) - (keys.Take(2).Any(PlayerLoop.held.Contains) ? 1 : 0);
		}
	}

	public static class Screen {
		public static int width = 850;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine("log: " + message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	// The page calls go to the page stand-in.
	public static class Application {
		public static int loadedLevel;

		public static void ExternalCall(string functionName, params object[] args) {
			WebPage.Call(functionName + "(" + string.Join(", ", args.Select(a => a is string ? "'" + a + "'" : a)) + ")");
		}

		public static void ExternalEval(string script) {
			WebPage.Call(script);
		}

		// As in the engine, the level loads at the end of the frame.
		public static void LoadLevel(int index) {
			PlayerLoop.levelToLoad = index;
		}
	}
}

// Stand-in for the Unity 4 engine's player loop: the objects of the level, one call a frame, and the
// level loads. The start that plays the engine's part drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Action> levels = new List<Action>();
		public static int frameCount;
		internal static HashSet<string> held = new HashSet<string>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static int? levelToLoad;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		class Routine {
			public GameObject owner;
			public IEnumerator steps;
			public float wakeAt;
			public int frame;
		}

		// An object kept out of the level, to be copied into it.
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			prefab.live = false;
			return prefab;
		}

		// Removes every object not kept over level loads and builds the level again.
		public static void Load(int level) {
			objects.RemoveAll(o => !o.kept);
			Application.loadedLevel = level;
			levels[level]();
		}

		// One frame with these keys going down and held and, where given, a click on that object.
		public static void Frame(GameObject clicked, params string[] keys) {
			frameCount++;
			held = new HashSet<string>(keys);
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && started.Add(b))) {
				IEnumerator steps = Call(behaviour, "Start") as IEnumerator;
				if (steps != null) Resume(new Routine { owner = behaviour.gameObject, steps = steps });
			}
			Triggers();
			if (clicked != null) Send(clicked, "OnMouseDown");
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && started.Contains(b))) Call(behaviour, "Update");
			foreach (Routine routine in routines.ToList()) {
				if (!objects.Contains(routine.owner)) routines.Remove(routine);
				else if (routine.frame < frameCount && Time.time >= routine.wakeAt) {
					routines.Remove(routine);
					Resume(routine);
				}
			}
			Time.time += Time.deltaTime;
			objects.RemoveAll(doomed.Contains);
			doomed.Clear();
			if (levelToLoad != null) Load(levelToLoad.Value);
			levelToLoad = null;
		}

		// The behaviours' methods are found by name, public or not, as the engine does.
		internal static object Call(Component target, string methodName, params object[] args) {
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			return method == null ? null : method.Invoke(target, args);
		}

		internal static void Send(GameObject target, string methodName, params object[] args) {
			foreach (Component component in target.components.ToList()) Call(component, methodName, args);
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Resume(Routine routine) {
			if (!routine.steps.MoveNext()) return;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wakeAt = wait == null ? 0 : Time.time + wait.seconds;
			routine.frame = frameCount;
			routines.Add(routine);
		}

		// OnTriggerEnter goes to both objects on the first frame their boxes meet.
		static void Triggers() {
			List<Collider> colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (!Meet(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
			touching = now;
		}

		static bool Meet(Collider a, Collider b) {
			Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
		}
	}
}

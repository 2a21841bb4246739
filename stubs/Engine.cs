// Stand-in for the Unity engine (its 3.x-era scripting API), which can't be had here: only the members that the
// game's scripts and the example host call. Engine is the stand-in's own entry for the host: the scene, the
// input it holds, the level asked for and the frame step.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static string levelToLoad;
		static double time;
		static List<KeyValuePair<double, IEnumerator>> waiting = new List<KeyValuePair<double, IEnumerator>>();

		public static void Clear () {
			objects.Clear();
			waiting.Clear();
			levelToLoad = null;
		}

		public static void Step () {
			foreach (MonoBehaviour script in Scripts())
				if (!script.started) {
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in Scripts()) script.Call("Update");
			foreach (MonoBehaviour script in Scripts()) script.Call("LateUpdate");
			time += 0.02;
			foreach (KeyValuePair<double, IEnumerator> wait in waiting.ToArray())
				if (wait.Key <= time + 1e-9) {
					waiting.Remove(wait);
					Resume(wait.Value);
				}
		}

		static List<MonoBehaviour> Scripts () {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.active)
					foreach (Component c in go.components)
						if (c is MonoBehaviour script && script.enabled) scripts.Add(script);
			return scripts;
		}

		// Runs a coroutine up to its next yield; a WaitForSeconds brings it back once that much game time has passed.
		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext() && routine.Current is WaitForSeconds wait)
				waiting.Add(new KeyValuePair<double, IEnumerator>(time + wait.seconds, routine));
		}
	}

	public class Object {
		public virtual string name { get; set; }

		// The object and its children leave the scene.
		public static void Destroy (Object obj) {
			GameObject go = (GameObject)obj;
			Engine.objects.Remove(go);
			for (int i = 0; i < go.transform.childCount; i++) Destroy(go.transform.GetChild(i).gameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active { get; private set; } = true;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject () : this("New Game Object") {}

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		// Awake runs at once on an active object, else when it is activated.
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (active) Wake(component);
			return component;
		}

		static void Wake (Component component) {
			if (component is MonoBehaviour script && !script.awake) {
				script.awake = true;
				script.Call("Awake");
			}
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public void SendMessage (string methodName, object value = null) {
			if (!Engine.objects.Contains(this)) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour script) script.Call(methodName, value);
		}

		public void SetActiveRecursively (bool state) {
			active = state;
			if (state)
				foreach (Component c in components.ToArray()) Wake(c);
			for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find(go => go.active && go.name == name);
		}
	}
}

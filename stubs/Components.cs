// Stand-in for the Unity engine's components: only the members that the game's scripts and the example host call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		List<Transform> children = new List<Transform>();

		/// <summary>
		/// Only adds this transform to the new parent's children, and gives no getter. The old
		/// parent keeps it, unlike Unity, which moves the child.
		/// </summary>
		public Transform parent { set { value.children.Add(this); } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		// The stand-in has no rotation or scale.
		public Vector3 TransformPoint (Vector3 position) {
			return this.position + position;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine (string methodName) {
			Engine.Resume((IEnumerator)Call(methodName));
		}

		// Calls the named method, private or public, as the engine's messages do.
		internal object Call (string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class CharacterController : Collider {}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Mesh : Object {
		public Vector3[] vertices;
		public Color[] colors;
	}

	public class AnimationState {
		public string name;
		public float speed = 1, time, length;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour {
		public AnimationState playing;
		List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] { get { return states.Find(state => state.name == name); } }

		public void AddClip (string name, float length) {
			states.Add(new AnimationState { name = name, length = length });
		}

		public void Play () {
			playing = states[0];
		}

		public void Play (string animation) {
			playing = this[animation];
		}

		/// <summary>
		/// Switches at once, with no fade, whereas Unity blends into the clip over time.
		/// </summary>
		public void CrossFade (string animation) {
			playing = this[animation];
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		/// <summary>
		/// Only sets the flag and plays no clip, so isPlaying stays true, whereas Unity's turns
		/// false when the clip ends.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}

	public class Camera : Behaviour {
		public Color backgroundColor;
		public float farClipPlane = 1000, orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main {
			get {
				GameObject go = Engine.objects.Find(o => o.active && o.tag == "MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		// Orthographic: the camera's position at the screen's centre, Screen.height / (2 * orthographicSize) pixels a unit.
		public Vector3 WorldToScreenPoint (Vector3 position) {
			float unit = Screen.height / (2 * orthographicSize);
			Vector3 offset = position - transform.position;
			return new Vector3(Screen.width / 2f + offset.x * unit, Screen.height / 2f + offset.y * unit, offset.z);
		}
	}

	public static class Screen {
		public static int width = 800, height = 600;
	}
}

// A plain stand-in for the Unity engine: objects, components and the scripts' messages.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals(o, null);
		}

		public static void Destroy (Object o) {
			// This stub removes the object at once and takes only a GameObject, unlike Unity,
			// which also destroys components and delays removal to the end of the frame.
			GameObject gameObject = (GameObject)o;
			gameObject.SetActive(false);
			GameObject.scene.Remove(gameObject);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			// This stub copies only the name, adding (Clone) as Unity does, but none of the
			// original's components.
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			System.Console.WriteLine("effect " + clone.name + " at " + position);
			return clone;
		}
	}

	public class GameObject : Object {

		// the loaded level's objects, in the order they were made
		public static readonly List<GameObject> scene = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public string tag;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive (bool value) {
			active = value;
		}

		public static GameObject Find (string name) {
			return scene.Find(o => o.active && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (Component component in components.ToArray()) {
				if (component is MonoBehaviour script && script.Call(methodName, value)) {
					received = true;
				}
			}
			// Unity logs an error here rather than throwing.
			if (!received) {
				throw new System.InvalidOperationException("SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public Collider2D collider2D { get { return gameObject.GetComponent<Collider2D>(); } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component {

		internal class Routine {
			public IEnumerator steps;
			public float due;
		}

		internal static readonly List<Routine> routines = new List<Routine>();

		internal bool awake;
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Resume(routine);
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new Routine { steps = routine, due = Time.time + (wait == null ? 0 : wait.seconds) });
			}
		}

		// calls a message such as Update, private ones too; false where the script has none
		internal bool Call (string message, object value = null) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}
	}
}

// A plain stand-in for the Unity engine: the player loop, level loads, time, input, saved prefs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Application {

		public static string loadedLevelName;

		// the host's part: builds a level's objects as its scene would hold them
		public static System.Action<string> levelBuilder;

		static string pending;

		public static void LoadLevel (string name) {
			pending = name;
		}

		// clears the scene and its coroutines, then builds the named level
		public static void Open (string name) {
			System.Console.WriteLine("level " + name);
			GameObject.scene.Clear();
			MonoBehaviour.routines.Clear();
			loadedLevelName = name;
			levelBuilder(name);
		}

		public static void Frame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			// the routines waiting as the frame begins; those started in it wait for the next
			MonoBehaviour.Routine[] waiting = MonoBehaviour.routines.ToArray();
			List<MonoBehaviour> scripts = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour script in scripts) {
				if (!script.awake) {
					script.awake = true;
					script.Call("Awake");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.gameObject.active) {
					script.Call("Update");
				}
			}
			foreach (MonoBehaviour.Routine routine in waiting) {
				if (Time.time >= routine.due) {
					MonoBehaviour.routines.Remove(routine);
					MonoBehaviour.Resume(routine.steps);
				}
			}
			Input.click = false;
			Input.key = KeyCode.None;
			if (pending != null) {
				string name = pending;
				pending = null;
				Open(name);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode { None, R, Escape }

	public static class Input {

		// set by the host for one frame: a click of the left button, a key pressed and released
		public static bool click;
		public static KeyCode key;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && click;
		}

		public static bool GetKey (KeyCode code) {
			return code == key;
		}

		public static bool GetKeyUp (KeyCode code) {
			return code == key;
		}
	}

	public static class PlayerPrefs {

		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt (string key) {
			return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}

		public static string GetString (string key) {
			return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetString (string key, string value) {
			prefs[key] = value;
		}

		public static void DeleteAll () {
			prefs.Clear();
		}
	}

	public static class Random {

		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) {
			return random.Next(min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}

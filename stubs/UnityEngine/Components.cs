// A plain stand-in for the Unity engine: nothing is drawn or heard; sounds are written to the console.
namespace UnityEngine {

	public class Sprite : Object {}

	public class AudioClip : Object {}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Collider2D : Component {
		public bool enabled = true;
	}

	public class GUIText : Component {
		public string text;
		public Color color = new Color(1, 1, 1);
	}

	public class AudioSource : Component {

		public AudioClip clip;

		public void Play () {
			PlayOneShot(clip);
		}

		public void PlayOneShot (AudioClip clip) {
			System.Console.WriteLine("sound " + clip.name);
		}
	}

	public static class AudioListener {

		static float level = 1;

		public static float volume {
			get { return level; }
			set {
				if (value != level) {
					System.Console.WriteLine("listener volume " + value);
				}
				level = value;
			}
		}
	}

	public class Camera : Component {

		public Color backgroundColor;

		public static Camera main {
			get {
				foreach (GameObject gameObject in GameObject.scene) {
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera) {
						return camera;
					}
				}
				return null;
			}
		}

		// screen and world share one unit here
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public static class Physics2D {

		public static Collider2D OverlapPoint (Vector2 point) {
			foreach (GameObject gameObject in GameObject.scene) {
				Collider2D collider = gameObject.GetComponent<Collider2D>();
				Vector3 position = gameObject.transform.position;
				// This stub tests a fixed half-unit square around each object's position and
				// ignores the enabled flag, unlike Unity, which uses each enabled collider's real
				// shape.
				if (collider && System.Math.Abs(position.x - point.x) <= 0.5f && System.Math.Abs(position.y - point.y) <= 0.5f) {
					return collider;
				}
			}
			return null;
		}
	}
}

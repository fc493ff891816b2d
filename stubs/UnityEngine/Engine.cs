// A plain stand-in for the Unity engine: objects, components, time, input and the frame step that runs the scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static void Destroy (Object obj) {
			GameObject.scene.Remove (obj as GameObject);
		}
		// Copies the object and its components, placed at the given pose.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject o = (GameObject)original, copy = new GameObject ();
			copy.tag = o.tag;
			foreach (Component c in o.components.Where (c => !(c is Transform))) {
				Component k = (Component)c.MemberwiseClone ();
				k.gameObject = copy;
				if (k is MonoBehaviour b)
					b.started = false;
				copy.components.Add (k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class GameObject : Object {
		// The objects of the running scene, in the order they were made.
		public static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject () {
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}
		public void SetActive (bool value) { activeSelf = value; }
		public bool CompareTag (string t) { return tag == t; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }
		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}
		// Calls the named method on each behaviour of this object, private or not, with the value where it takes one.
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				Call (b, methodName, value);
		}
		static void Call (MonoBehaviour b, string methodName, object value) {
			MethodInfo m = b.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, m.GetParameters ().Length == 0 ? null : new object[] { value });
		}
		static void Each (bool update) {
			foreach (GameObject g in scene.ToArray ())
				foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour> ())
					if (g.activeSelf && scene.Contains (g)) {
						if (!b.started) {
							b.started = true;
							Call (b, "Start", null);
						}
						if (update)
							Call (b, "Update", null);
					}
		}
		// One frame: sets the keys held, advances Time, then gives every behaviour of every active object Start once and Update.
		public static void Frame (params KeyCode[] held) {
			Input.last = Input.held;
			Input.held = new HashSet<KeyCode> (held);
			Time.frameCount++;
			Time.deltaTime = Time.frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Each (false);
			Each (true);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public void Rotate (Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis (angle, axis); }
	}

	public static class Time {
		public const float frameTime = 0.02f;
		public static float deltaTime, time, timeScale = 1f;
		public static int frameCount;
	}

	public enum KeyCode { A, C, D, P, S, W, Z, UpArrow, DownArrow, LeftArrow, RightArrow, Escape, Return, Mouse0 }

	public static class Input {
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), last = held;
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return held.Contains (key) && !last.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return !held.Contains (key) && last.Contains (key); }
		public static bool GetButtonDown (string buttonName) { return buttonName == "Fire1" && GetKeyDown (KeyCode.Mouse0); }
	}

	public static class Application {
		public static int loadedLevel;
		public static bool isPlaying = true;
		// No scene ships, so loading one records its index and empties the scene.
		public static void LoadLevel (int index) {
			loadedLevel = index;
			GameObject.scene.Clear ();
		}
		public static void Quit () { isPlaying = false; }
	}
}

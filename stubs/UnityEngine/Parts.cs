// A plain stand-in for the Unity engine's parts that the scripts call; physics, rendering and sound are kept as state.
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine {
	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.GetValueOrDefault (name); }
	}

	public class Collider : Component {
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public float mass = 1f;
		public Vector3 velocity;
		public void AddForce (Vector3 force, ForceMode mode) { velocity = velocity + force * (1 / mass); }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Texture : Object {
	}

	public class MovieTexture : Texture {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	// Sends a real HTTP GET and waits for the answer; a failure is kept in error, never thrown.
	public class WWW {
		static HttpClient client = new HttpClient ();
		public string text, error;
		public WWW (string url) {
			try {
				text = client.GetStringAsync (url).Result;
			} catch (System.Exception e) {
				error = e.Message;
			}
		}
	}
}

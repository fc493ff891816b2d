// A plain stand-in for the Unity engine's UI components: what they would show is kept as state.
namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		float fill = 1f;
		// Clamped to 0..1, as the engine does.
		public float fillAmount { get { return fill; } set { fill = System.Math.Clamp (value, 0f, 1f); } }
	}

	public class RawImage : Component {
		public Texture texture;
	}

	public class InputField : Component {
		public string text;
	}
}

// Stand-in for the Unity engine, not the engine itself: the components and assets that the
// scripts use. Nothing is drawn, played or simulated; each keeps the state the scripts read.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUIText : Behaviour {
		public string text;
	}

	public class GUITexture : Behaviour {
		public Texture2D texture;
		public Color color;
	}

	public class TextMesh : Component {
		public string text;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Texture2D : Object {}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }

		void Awake() {
			if(playOnAwake) { Play(); }
		}

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	// Awake until the host's part puts it to sleep.
	public class Rigidbody : Component {
		public float mass = 1f;
		bool sleeping;

		public void WakeUp() { sleeping = false; }
		public void Sleep() { sleeping = true; }
		public bool IsSleeping() { return sleeping; }
	}

	public class Renderer : Behaviour {
		Material shared;
		Renderer owner;

		// Its own copy on first use, so that changes to a copied object's material leave the
		// prefab's alone.
		public Material material {
			get {
				if(owner != this) {
					shared = new Material(shared);
					owner = this;
				}
				return shared;
			}
			set {
				shared = value;
				owner = this;
			}
		}
	}

	// Properties exist once set, as a shader would declare them.
	public class Material : Object {
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material() {}

		public Material(Material source) {
			name = source.name;
			colors = new Dictionary<string, Color>(source.colors);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Color color {
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Vector2 mainTextureOffset {
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public bool HasProperty(string propertyName) {
			return colors.ContainsKey(propertyName) || offsets.ContainsKey(propertyName);
		}

		public Color GetColor(string propertyName) {
			colors.TryGetValue(propertyName, out Color value);
			return value;
		}

		public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }

		public Vector2 GetTextureOffset(string propertyName) {
			offsets.TryGetValue(propertyName, out Vector2 value);
			return value;
		}

		public void SetTextureOffset(string propertyName, Vector2 value) { offsets[propertyName] = value; }
	}
}

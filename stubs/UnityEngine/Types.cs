// Stand-in for the Unity engine's plain types, written for this project: not Unity's code. Blank
// art and sound: renderers, meshes and clips only hold what the scripts set.
using System;

namespace UnityEngine {
	public class SpriteRenderer : Component {
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class MeshRenderer : Component {
		public Material material;
	}

	public class Material : Object {
		public Shader shader;
	}

	public class Shader : Object {
		public static Shader Find(string name) {
			return new Shader { name = name };
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class Mesh : Object {
	}

	public class AudioSource : Component {
		public float volume = 1f;

		public void Play() {
		}

		public void PlayOneShot(AudioClip clip) {
			Debug.Log("PlayOneShot " + clip.name);
		}
	}

	public class AudioClip : Object {
	}

	public class Rigidbody : Component {
	}

	/// <summary>
	/// A sphere of the given radius around the object's position.
	/// </summary>
	public class Collider : Component {
		public float radius = 0.5f;
	}

	public class HideInInspector : Attribute {
	}

	public enum SendMessageOptions {
		DontRequireReceiver
	}

	public enum KeyCode {
		A,
		D,
		LeftArrow,
		RightArrow
	}
}

// Stand-in for the Unity engine (part 3 of 4): renderers, texts, cameras, sounds and 2D colliders.
// Nothing is drawn or played: a sound that plays is printed through Debug.Log.

namespace UnityEngine {

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}//Material

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}//Renderer

	/// <summary>
	/// The art is missing, so every sprite is a blank placeholder named after its path.
	/// </summary>
	public class Sprite : Object {
		public Bounds bounds;
	}//Sprite

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}//SpriteRenderer

	public class Font {
		public Material material = new Material();
	}//Font

	public class GUIText : Behaviour {
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
		public int fontSize;
		public Material material = new Material();
		public Font font = new Font();
	}//GUIText

	public class Camera : Behaviour {
		public float orthographicSize = 5;
	}//Camera

	public class AudioClip : Object {
	}//AudioClip

	public static class AudioListener {
		public static float volume = 1;
	}//AudioListener

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void Play(){
			Debug.Log("sound: " + (clip != null ? clip.name : gameObject.name) + " at volume " + AudioListener.volume);
		}
	}//AudioSource

	/// <summary>
	/// Every 2D collider here is a trigger: the engine sends OnTriggerEnter2D and OnTriggerExit2D when
	/// two enabled colliders begin or stop overlapping in world space.
	/// </summary>
	public class Collider2D : Behaviour {
	}//Collider2D

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}//CircleCollider2D

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
	}//BoxCollider2D
}

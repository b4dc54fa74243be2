// Stand-in for the Unity engine: Camera, colliders, Renderer, Material, Shader, Texture2D, TextAsset, ParticleSystem
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f;
		// The first enabled camera tagged "MainCamera".
		public static Camera main => EngineHost.objects.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.live);
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		float Half(float z) => orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = Half(p.z), s = pixelHeight * 0.5f;
			return transform.position + transform.rotation * new Vector3((p.x - pixelWidth * 0.5f) / s * h, (p.y - s) / s * h, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			float h = Half(l.z), s = pixelHeight * 0.5f;
			return new Vector3(l.x / h * s + pixelWidth * 0.5f, l.y / h * s + s, l.z);
		}
		public Ray ScreenPointToRay(Vector3 p) => orthographic ? new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.rotation * Vector3.forward)
			: new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public class Collider2D : Behaviour { }

	public class Renderer : Behaviour
	{
		Material shared;
		bool own;
		public Material sharedMaterial { get { return shared; } set { shared = value; own = false; } }
		// The renderer's own copy, made on first use.
		public Material material
		{
			get { if (!own && shared != null) { shared = new Material(shared); own = true; } return shared; }
			set { shared = value; own = true; }
		}
	}
	public class MeshRenderer : Renderer { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; name = source.name; }
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class TextAsset : Object
	{
		public string text { get; }
		public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
		public TextAsset(string text) => this.text = text;
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying => playing;
		public void Play(bool withChildren = true) { foreach (var p in Family(withChildren)) p.playing = true; }
		public void Stop(bool withChildren = true) { foreach (var p in Family(withChildren)) p.playing = false; }
		ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
	}
}

// Stand-in for the Unity engine: Camera, colliders, Renderer, Material, Shader, Texture2D, ParticleSystem
using System.Linq;

namespace UnityEngine
{
	// A perspective camera with Unity's default field of view (60 degrees).
	public class Camera : Behaviour
	{
		// The first enabled camera tagged "MainCamera".
		public static Camera main => EngineHost.objects.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.live);
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = p.z * Mathf.Tan(30f * Mathf.Deg2Rad), s = pixelHeight * 0.5f;
			return transform.position + transform.rotation * new Vector3((p.x - pixelWidth * 0.5f) / s * h, (p.y - s) / s * h, p.z);
		}
		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }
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

	public class Shader : Object { }

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class ParticleSystem : Component { }
}

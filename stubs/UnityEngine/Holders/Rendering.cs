// Stand-in for UnityEngine's assets and rendering: Sprite, Texture, Texture2D, RenderTexture, CanvasRenderer, Material, Shader, Renderer, SpriteRenderer, TextMesh, Camera, Canvas, CanvasGroup, RectTransformUtility, ParticleSystem (Unity engine, not rebuilt here). Plain holders: nothing is drawn.
namespace UnityEngine
{
	public class Sprite : Object
	{
		Rect rect;
		Vector2 pivot;
		float pixelsPerUnit = 100f;
		/// <summary>
		/// The texture argument is ignored. The sprite keeps only the rect, pivot and pixels per
		/// unit, and bounds are worked out from those, unlike Unity, whose sprite also holds its
		/// texture.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit };
		public Bounds bounds => new Bounds(new Vector3((0.5f - pivot.x) * rect.width / pixelsPerUnit, (0.5f - pivot.y) * rect.height / pixelsPerUnit, 0), new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture { }

	public class RenderTexture : Texture
	{
		public RenderTexture() { }
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public void Release() { }
	}

	// Nothing is drawn, so the alpha set here has no effect.
	public class CanvasRenderer
	{
		public void SetAlpha(float alpha) { }
	}

	public class Material : Object { }
	public class Shader : Object { }

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		/// <summary>
		/// A plain Renderer has zero size, so its bounds are a point at the object's position.
		/// Unity derives a renderer's bounds from what it draws.
		/// </summary>
		internal virtual Vector3 size => Vector3.zero;
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.localScale));
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
		internal override Vector3 size => sprite != null ? sprite.bounds.size : Vector3.zero;
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

	// Orthographic mapping around the camera's position (rotation ignored), whatever `orthographic` says.
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public RenderTexture targetTexture { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public int cullingMask { get; set; } = -1;
		public int pixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
		public int pixelHeight => targetTexture != null ? targetTexture.height : Screen.height;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.isActiveAndEnabled) return c;
				}
				return null;
			}
		}

		float halfWidth => orthographicSize * pixelWidth / pixelHeight;

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / pixelWidth * 2f - 1f) * halfWidth, c.y + (p.y / pixelHeight * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / halfWidth + 1f) / 2f, ((p.y - c.y) / orthographicSize + 1f) / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), Vector3.forward);
	}

	public class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public Camera worldCamera { get; set; }
		public static void ForceUpdateCanvases() { }
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool blocksRaycasts { get; set; } = true;
	}

	public static class RectTransformUtility
	{
		// Plain offset from the rect's world position (scale and rotation ignored).
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			Vector3 p = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, cam.nearClipPlane));
			Vector3 o = rect.position;
			localPoint = new Vector2(p.x - o.x, p.y - o.y);
			return true;
		}
	}

	// No particles are simulated: particleCount stays 0; Play/Stop (with children, as Unity's default) set isPlaying.
	public class ParticleSystem : Component
	{
		bool playing;
		float gravityModifierMultiplier = 1f;
		MinMaxCurve rateOverTime;

		public bool isPlaying => playing;
		public int particleCount => 0;
		public void Play() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.playing = true; }
		public void Stop() { foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) p.playing = false; }
		public bool IsAlive(bool withChildren)
		{
			if (!withChildren) return playing;
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p.playing) return true;
			return false;
		}
		public int GetParticles(Particle[] particles) => 0;
		public void SetParticles(Particle[] particles, int size) { }
		public MainModule main => new MainModule(this);
		public EmissionModule emission => new EmissionModule(this);

		public struct MainModule
		{
			readonly ParticleSystem ps;
			internal MainModule(ParticleSystem ps) { this.ps = ps; }
			public float gravityModifierMultiplier { get => ps.gravityModifierMultiplier; set => ps.gravityModifierMultiplier = value; }
		}

		public struct EmissionModule
		{
			readonly ParticleSystem ps;
			internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
			public MinMaxCurve rateOverTime { get => ps.rateOverTime; set => ps.rateOverTime = value; }
		}

		public struct MinMaxCurve
		{
			public float constant;
			public MinMaxCurve(float constant) { this.constant = constant; }
			public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
		}

		public struct Particle
		{
			public Color32 startColor { get; set; }
		}
	}
}

// Stand-in for UnityEngine's 2D physics: Rigidbody2D, Collider2D and kinds, PlatformEffector2D, Collision2D, Physics2D, RaycastHit2D (Unity engine, not rebuilt here). Plain holders: nothing is simulated; a ray with no direction (a tap's) hits the first enabled collider whose bounds hold the point.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float gravityScale { get; set; } = 1f;
		public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
	}

	// Bounds: a unit box at the object's position, scaled by its localScale.
	public class Collider2D : Behaviour
	{
		public Bounds bounds => new Bounds(transform.position, transform.localScale);
	}

	public class BoxCollider2D : Collider2D { }
	public class CircleCollider2D : Collider2D { }

	public class EdgeCollider2D : Collider2D
	{
		public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
	}

	public class PlatformEffector2D : Behaviour { }

	public class Collision2D
	{
		public Collider2D collider { get; set; }
		public Vector2 relativeVelocity { get; set; }
		public GameObject gameObject => collider != null ? collider.gameObject : null;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; set; }
		public Vector2 point { get; set; }
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, float.PositiveInfinity);

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			if (direction != Vector2.zero) return default;
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
			{
				Bounds b = c.bounds;
				if (c.enabled && origin.x >= b.min.x && origin.x <= b.max.x && origin.y >= b.min.y && origin.y <= b.max.y)
					return new RaycastHit2D { collider = c, point = origin };
			}
			return default;
		}
	}
}

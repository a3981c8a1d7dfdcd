// Stand-in for UnityEngine's 2D physics: Rigidbody2D, Collider2D and kinds, PlatformEffector2D, Collision2D, Physics2D, RaycastHit2D (Unity engine, not rebuilt here).
// A ray with no direction (a tap's) hits the first enabled collider whose bounds hold the point. Each frame, after
// FixedUpdate, a step on the simulated clock: a body falls with gravity and moves by its velocity; its box lands on an
// edge collider it crosses from above (edges are one-way, as platforms with an effector; a body passes them from
// below); its colliders overlapping a trigger's bounds touch it. Then OnTrigger(Enter|Stay)2D, then
// OnCollision(Enter|Stay)2D go to both objects (Enter the first step two colliders touch, Stay while they still do).
using System.Collections.Generic;
using System.Reflection;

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
		public bool isTrigger { get; set; }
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

		const float gravity = -9.81f;
		static HashSet<(int, int)> s_touching = new HashSet<(int, int)>();

		internal static void Simulate(float dt)
		{
			List<Collider2D> all = new List<Collider2D>();
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>()) if (c.enabled && !c.m_pendingDestroy) all.Add(c);
			var landings = new List<(Collider2D edge, Collider2D box, Vector2 v)>();
			var overlaps = new List<(Collider2D trigger, Collider2D other)>();
			foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>())
			{
				Transform t = rb.transform;
				Vector2 v = new Vector2(rb.velocity.x, rb.velocity.y + gravity * rb.gravityScale * dt);
				Vector3 p = t.position, q = p + new Vector3(v.x * dt, v.y * dt, 0f);
				foreach (Collider2D own in all)
				{
					if (own.gameObject != rb.gameObject || own.isTrigger || own is EdgeCollider2D || v.y > 0f) continue;
					Bounds b = own.bounds;
					float bottom = b.min.y, half = b.size.x / 2f, top = float.NegativeInfinity;
					EdgeCollider2D hit = null;
					foreach (Collider2D c in all)
					{
						if (!(c is EdgeCollider2D e) || e.isTrigger || e.gameObject == rb.gameObject) continue;
						Vector3 o = e.transform.position, s = e.transform.localScale;
						float y = o.y + e.points[0].y * s.y, x0 = o.x + Mathf.Min(e.points[0].x, e.points[1].x) * s.x, x1 = o.x + Mathf.Max(e.points[0].x, e.points[1].x) * s.x;
						if (bottom >= y - 0.05f && bottom + q.y - p.y <= y && q.x + half > x0 && q.x - half < x1 && y > top) { top = y; hit = e; }
					}
					if (hit == null) continue;
					landings.Add((hit, own, v));
					q.y += top - (bottom + q.y - p.y);
					v.y = 0f;
				}
				rb.velocity = v;
				t.position = q;
				foreach (Collider2D own in all)
				{
					if (own.gameObject != rb.gameObject || own is EdgeCollider2D) continue;
					Bounds a = own.bounds;
					foreach (Collider2D c in all)
					{
						if (c.gameObject == rb.gameObject || c is EdgeCollider2D || !(c.isTrigger || own.isTrigger)) continue;
						Bounds b = c.bounds;
						if (a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y) overlaps.Add((c, own));
					}
				}
			}
			HashSet<(int, int)> was = s_touching;
			s_touching = new HashSet<(int, int)>();
			foreach (var (trigger, other) in overlaps)
			{
				string m = Touch(was, trigger, other) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Send(trigger.gameObject, m, other);
				Send(other.gameObject, m, trigger);
			}
			foreach (var (edge, box, v) in landings)
			{
				string m = Touch(was, edge, box) ? "OnCollisionStay2D" : "OnCollisionEnter2D";
				Send(edge.gameObject, m, new Collision2D { collider = box, relativeVelocity = v });
				Send(box.gameObject, m, new Collision2D { collider = edge, relativeVelocity = new Vector2(-v.x, -v.y) });
			}
		}

		static bool Touch(HashSet<(int, int)> was, Collider2D a, Collider2D b)
		{
			s_touching.Add((a.GetInstanceID(), b.GetInstanceID()));
			return was.Contains((a.GetInstanceID(), b.GetInstanceID()));
		}

		// A physics message goes to every behaviour of the object, enabled or not, as Unity sends it.
		static void Send(GameObject g, string message, object arg)
		{
			if (g == null || !g.activeInHierarchy) return;
			foreach (Component c in g.m_components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour mb && !mb.m_destroyed ? Host.Method(mb.GetType(), message, 1) : null;
				if (m == null) continue;
				try { m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, new[] { arg }, null); }
				catch (System.Exception e) { Debug.LogException(e); }
			}
		}
	}
}

// Stand-in for the Unity engine's 2D physics (namespace UnityEngine): box colliders, bodies and a
// raycast. There is no gravity and there are no solid contacts: a body moves only by its forces
// and drag, and colliders only report overlaps as triggers (see Frame.cs).
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 extents;
	}

	public abstract class Collider2D : Component
	{
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		// The box at position + offset, its size scaled by localScale.
		public override Bounds bounds
		{
			get
			{
				Vector3 scale = transform.localScale;
				return new Bounds
				{
					center = transform.position + (Vector3)offset,
					extents = new Vector3(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, 0)
				};
			}
		}

		internal bool Overlaps(BoxCollider2D other)
		{
			Bounds a = bounds;
			Bounds b = other.bounds;
			return Math.Abs(a.center.x - b.center.x) < a.extents.x + b.extents.x
				&& Math.Abs(a.center.y - b.center.y) < a.extents.y + b.extents.y;
		}
	}

	// A 3D collider, only fetched.
	public class BoxCollider : Component
	{
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;
		public float drag;
		private Vector2 mForce;

		public void AddForce(Vector2 force)
		{
			mForce = mForce + force;
		}

		// Forces turn into velocity, drag takes some of it, and the body moves by velocity * dt.
		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = (velocity + mForce * (dt / mass)) * Math.Max(0, 1 - drag * dt);
				transform.position += (Vector3)(velocity * dt);
			}
			mForce = Vector2.zero;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public float distance;
	}

	public static class Physics2D
	{
		// The nearest box within distance along the ray (0 when the ray starts inside one);
		// a hit with no collider when there is none.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
			foreach (Component c in Frame.Components())
			{
				if (c is BoxCollider2D box)
				{
					Bounds b = box.bounds;
					float enter = 0;
					float exit = distance;
					if (Slab(origin.x, direction.x / length, b.center.x, b.extents.x, ref enter, ref exit)
						&& Slab(origin.y, direction.y / length, b.center.y, b.extents.y, ref enter, ref exit)
						&& enter < nearest)
					{
						nearest = enter;
						hit.collider = box;
						hit.distance = enter;
					}
				}
			}
			return hit;
		}

		// Narrows [enter, exit] to where the ray is within the box on one axis.
		static bool Slab(float origin, float direction, float center, float extent, ref float enter, ref float exit)
		{
			if (direction == 0)
			{
				return Math.Abs(origin - center) <= extent;
			}
			float t1 = (center - extent - origin) / direction;
			float t2 = (center + extent - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}
	}
}

// Stand-in for Unity's built-in components (Camera, SpriteRenderer, Animator, AudioSource, the 2D
// colliders and Rigidbody2D) and for Physics2D: no rendering, no sound, no clips; plain physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// A fixed landscape screen, and an orthographic view 5 units high each way from the centre.
		const float screenWidth = 1280f, screenHeight = 720f, orthographicSize = 5f;
		const float unitsPerPixel = 2f * orthographicSize / screenHeight;

		/// <summary>
		/// Unlike Unity, which returns the first enabled camera tagged MainCamera, this takes the
		/// first enabled Camera on an active object, whatever its tag.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - screenWidth / 2f) * unitsPerPixel, c.y + (p.y - screenHeight / 2f) * unitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / unitsPerPixel + screenWidth / 2f, (p.y - c.y) / unitsPerPixel + screenHeight / 2f, p.z - c.z);
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled { get; set; } = true;
		public Color color { get; set; } = Color.white;
		/// <summary>
		/// Unity's isVisible means seen by some camera; here it only means enabled and active.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class Animator : Behaviour
	{
		// No clip plays: the triggers set are recorded, in order.
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// With no clip, playback never ends here: isPlaying stays true until Stop. In Unity it
		/// turns false when the clip is over.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collision2D
	{
	}

	// Axis-aligned shapes, with the object's scale applied.
	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }

		internal Vector2 center
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
			}
		}

		internal bool live { get { return enabled && gameObject.activeInHierarchy; } }

		// The point of this shape's core nearest to p, and how far the shape reaches past its core.
		internal abstract Vector2 closest(Vector2 p);
		internal virtual float reach { get { return 0f; } }

		public bool OverlapPoint(Vector2 point) { return (closest(point) - point).sqrMagnitude <= reach * reach; }

		internal bool overlaps(Collider2D other)
		{
			if (this is BoxCollider2D a && other is BoxCollider2D b)
			{
				Vector2 d = a.center - b.center, ha = a.half, hb = b.half;
				return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y;
			}
			Collider2D circle = this is CircleCollider2D ? this : other, shape = circle == this ? other : this;
			float r = circle.reach + shape.reach;
			return (shape.closest(circle.center) - circle.center).sqrMagnitude < r * r;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		internal Vector2 half
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Vector2(Math.Abs(size.x * s.x) / 2f, Math.Abs(size.y * s.y) / 2f);
			}
		}

		internal override Vector2 closest(Vector2 p)
		{
			Vector2 c = center, h = half;
			return new Vector2(Mathf.Clamp(p.x, c.x - h.x, c.x + h.x), Mathf.Clamp(p.y, c.y - h.y, c.y + h.y));
		}

	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;

		internal override Vector2 closest(Vector2 p) { return center; }

		internal override float reach
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale { get; set; } = 1f;
		public bool isKinematic { get; set; }

		internal Vector2 velocity, force;

		public void AddForce(Vector2 f) { force = force + f; }
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		// Sorted by z, nearest the camera first.
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return colliders().Where(c => c.OverlapPoint(point)).OrderBy(c => c.transform.position.z).ToArray();
		}

		static List<Collider2D> colliders() { return Host.objects.SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.live).ToList(); }

		internal static void reset() { contacts.Clear(); }

		// A dynamic body falls under gravity times its scale and moves by its forces; overlapping
		// colliders, one of them a trigger, get OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D.
		internal static void step(float dt)
		{
			foreach (Rigidbody2D body in Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Rigidbody2D>().ToList())
			{
				if (!body.isKinematic)
				{
					body.velocity = body.velocity + (new Vector2(0f, -9.81f * body.gravityScale) + body.force) * dt;
					body.transform.position = body.transform.position + (Vector3)(body.velocity * dt);
				}
				body.force = Vector2.zero;
			}
			List<Collider2D> all = colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			// Unlike Unity, a pair needs no Rigidbody2D to get trigger messages. Colliders that
			// are not triggers never push each other or get collision messages.
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if ((all[i].isTrigger || all[j].isTrigger) && all[i].gameObject != all[j].gameObject && all[i].overlaps(all[j]))
						now.Add((all[i], all[j]));
			foreach ((Collider2D a, Collider2D b) in contacts.Where(p => !now.Contains(p)).ToList())
				send("OnTriggerExit2D", a, b);
			foreach ((Collider2D a, Collider2D b) in now.ToList())
				send(contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D", a, b);
			contacts = now;
		}

		static void send(string message, Collider2D a, Collider2D b)
		{
			a.gameObject.SendMessage(message, b, SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage(message, a, SendMessageOptions.DontRequireReceiver);
		}
	}
}

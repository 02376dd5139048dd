// A stand-in for the Unity engine (not the real thing): a plain 2D physics — bodies with gravity and
// velocity, axis-aligned box colliders, Enter/Stay/Exit contact messages (none between two solid
// kinematic bodies), pushing dynamic bodies out of kinematic and then static ones (never through a
// static one), and point raycasts. Enough for this game, nothing like Box2D.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1f;
		public float mass = 1f;
		public bool isKinematic;
		public bool simulated = true;
		public RigidbodyConstraints2D constraints = RigidbodyConstraints2D.None;
		internal Vector2? movePosition;
		internal float? moveRotation;
		internal Vector2 stepStart;   // where the last fixed step found it

		public Vector2 position
		{
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}

		public float rotation
		{
			get { return transform.eulerAngles.z; }
			set { transform.rotation = Quaternion.FromZ(value); }
		}

		/// <summary>A force applied over the next fixed step (dv = F * fixedDeltaTime / mass), or an impulse.</summary>
		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			if (isKinematic) return; // as in Unity, forces do not act on a kinematic body
			float m = mass > 0f ? mass : 1f;
			if (mode == ForceMode2D.Impulse) velocity += force / m;
			else velocity += force * (Time.fixedDeltaTime / m);
		}

		/// <summary>Moves the body to that point during the next physics step.</summary>
		public void MovePosition(Vector2 target) { movePosition = target; }

		public void MoveRotation(float angle) { moveRotation = angle; }

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			Rigidbody2D o = (Rigidbody2D)original;
			gravityScale = o.gravityScale;
			mass = o.mass;
			isKinematic = o.isKinematic;
			simulated = o.simulated;
			constraints = o.constraints;
		}
	}

	/// <summary>An axis-aligned box in the world.</summary>
	public struct Bounds
	{
		private Vector3 boxCenter;
		private Vector3 boxExtents;

		public Bounds(Vector3 center, Vector3 size)
		{
			boxCenter = center;
			boxExtents = size * 0.5f;
		}

		public Vector3 center { get { return boxCenter; } }
		public Vector3 min { get { return boxCenter - boxExtents; } }
		public Vector3 max { get { return boxCenter + boxExtents; } }

		public bool Contains(Vector3 point)
		{
			// Only x and y are checked here, unlike Unity's Bounds.Contains, which also needs the
			// point's z to lie within the box.
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset = Vector2.zero;

		/// <summary>The body this collider moves with: on its object or the nearest parent.</summary>
		public Rigidbody2D attachedRigidbody
		{
			get
			{
				if (ReferenceEquals(owner, null)) return null;
				for (Transform t = owner.transform; !ReferenceEquals(t, null); t = t.parentTransform)
				{
					List<Component> list = t.gameObject.components;
					for (int i = 0; i < list.Count; i++)
					{
						Rigidbody2D body = list[i] as Rigidbody2D;
						if (!ReferenceEquals(body, null) && !body.destroyed) return body;
					}
				}
				return null;
			}
		}

		/// <summary>The local size of the shape (before scaling).</summary>
		internal virtual Vector2 LocalSize { get { return Vector2.zero; } }

		/// <summary>The world box: the shape's centre through the transform, its size through the
		/// transform's scale and angle (the box around the turned box).</summary>
		public Bounds bounds
		{
			get
			{
				float a, b, c, d, z;
				Vector3 p;
				owner.transform.Placement(out a, out b, out c, out d, out p, out z);
				Vector2 s = LocalSize;
				float w = Math.Abs(a) * s.x + Math.Abs(b) * s.y;
				float h = Math.Abs(c) * s.x + Math.Abs(d) * s.y;
				Vector3 centre = new Vector3(p.x + a * offset.x + b * offset.y, p.y + c * offset.x + d * offset.y, p.z);
				return new Bounds(centre, new Vector3(w, h, 0f));
			}
		}

		/// <summary>Counts for physics: enabled, on an active scene object.</summary>
		internal bool Live
		{
			get { return !destroyed && enabled && owner != null && owner.inScene && !owner.destroyed && owner.activeInHierarchy; }
		}

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			Collider2D o = (Collider2D)original;
			isTrigger = o.isTrigger;
			offset = o.offset;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal override Vector2 LocalSize { get { return size; } }

		internal override void CopyFrom(Component original, Func<object, object> remap)
		{
			base.CopyFrom(original, remap);
			size = ((BoxCollider2D)original).size;
		}
	}

	/// <summary>What a collision message receives: the OTHER side of the contact.</summary>
	public class Collision2D
	{
		internal Collider2D otherSide;

		public GameObject gameObject { get { return otherSide.gameObject; } }
		public Transform transform { get { return otherSide.transform; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 centroid { get; internal set; }
	}

	public static class Physics2D
	{
		public const int AllLayers = -1;
		public static Vector2 gravity = new Vector2(0f, -9.81f);

		internal static readonly bool[,] layerIgnored = new bool[32, 32];
		internal static readonly HashSet<long> pairsIgnored = new HashSet<long>();

		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
		{
			if (collider1 == null || collider2 == null) return;
			long key = PairKey(collider1, collider2);
			if (ignore) pairsIgnored.Add(key);
			else pairsIgnored.Remove(key);
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			layerIgnored[layer1, layer2] = ignore;
			layerIgnored[layer2, layer1] = ignore;
		}

		internal static long PairKey(Collider2D a, Collider2D b)
		{
			int lo = Math.Min(a.id, b.id), hi = Math.Max(a.id, b.id);
			return ((long)lo << 32) | (uint)hi;
		}

		internal static bool Ignored(Collider2D a, Collider2D b)
		{
			return layerIgnored[a.gameObject.layer & 31, b.gameObject.layer & 31] || pairsIgnored.Contains(PairKey(a, b));
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return Raycast(origin, direction, Mathf.Infinity, AllLayers);
		}

		/// <summary>With a zero direction: the live collider containing the point (the newest one where
		/// several do). Otherwise the nearest box the ray enters within distance. Triggers count; without a
		/// mask every layer counts.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			List<Collider2D> colliders = World.colliders;
			bool still = direction.sqrMagnitude < 1e-12f;
			Vector2 dir = still ? Vector2.zero : direction.normalized;
			RaycastHit2D best = new RaycastHit2D();
			float bestDistance = float.PositiveInfinity;
			for (int i = colliders.Count - 1; i >= 0; i--)
			{
				Collider2D c = colliders[i];
				if (!c.Live || (layerMask & (1 << (c.gameObject.layer & 31))) == 0) continue;
				Bounds b = c.bounds;
				if (b.Contains(origin))
				{
					if (bestDistance > 0f)
					{
						best = Hit(c, origin);
						bestDistance = 0f;
					}
					if (still) break;
					continue;
				}
				if (still) continue;
				float enter;
				if (RayEntersBox(origin, dir, b, out enter) && enter <= distance && enter < bestDistance)
				{
					best = Hit(c, origin + dir * enter);
					bestDistance = enter;
				}
			}
			return best;
		}

		private static RaycastHit2D Hit(Collider2D c, Vector2 point)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = c;
			hit.centroid = point;
			return hit;
		}

		private static bool RayEntersBox(Vector2 o, Vector2 d, Bounds b, out float enter)
		{
			float tMin = 0f, tMax = float.PositiveInfinity;
			float[] oo = { o.x, o.y }, dd = { d.x, d.y }, mn = { b.min.x, b.min.y }, mx = { b.max.x, b.max.y };
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(dd[i]) < 1e-9f)
				{
					if (oo[i] < mn[i] || oo[i] > mx[i]) { enter = 0f; return false; }
					continue;
				}
				float t1 = (mn[i] - oo[i]) / dd[i], t2 = (mx[i] - oo[i]) / dd[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax) { enter = 0f; return false; }
			}
			enter = tMin;
			return true;
		}
	}

	/// <summary>The fixed step: move the bodies, push dynamic ones out of solids, find the contacts, then
	/// send the messages.</summary>
	internal static class PhysicsStep
	{
		private sealed class Contact
		{
			public Collider2D a;
			public Collider2D b;
			public bool trigger;
		}

		private const int ENTER = 0, STAY = 1, EXIT = 2;
		private static readonly string[] COLLISION_MESSAGES = { "OnCollisionEnter2D", "OnCollisionStay2D", "OnCollisionExit2D" };
		private static readonly string[] TRIGGER_MESSAGES = { "OnTriggerEnter2D", "OnTriggerStay2D", "OnTriggerExit2D" };
		private const float SKIN = 0.0005f;   // each side: boxes closer than 0.001 touch

		private static Dictionary<long, Contact> touching = new Dictionary<long, Contact>();

		internal static void Clear() { touching.Clear(); }

		public static void Step(float dt)
		{
			// 1. Move the bodies.
			foreach (Rigidbody2D body in World.bodies.ToArray())
			{
				if (!BodyLive(body)) continue;
				Integrate(body, dt);
			}

			// 2. Push dynamic bodies out of static and kinematic solids.
			List<Collider2D> live = new List<Collider2D>();
			foreach (Collider2D c in World.colliders)
				if (c.Live) live.Add(c);
			Resolve(live);

			// 3. Contacts now, against contacts before.
			Dictionary<long, Contact> now = new Dictionary<long, Contact>();
			int n = live.Count;
			float[] minX = new float[n], maxX = new float[n], minY = new float[n], maxY = new float[n];
			Rigidbody2D[] attachedBodies = new Rigidbody2D[n];
			for (int i = 0; i < n; i++)
			{
				Bounds box = live[i].bounds;
				Vector3 lo = box.min, hi = box.max;
				// Touching within a hair counts, so a body resting on a floor stays in contact.
				minX[i] = lo.x - SKIN; maxX[i] = hi.x + SKIN;
				minY[i] = lo.y - SKIN; maxY[i] = hi.y + SKIN;
				attachedBodies[i] = live[i].attachedRigidbody;
			}
			for (int i = 0; i < n; i++)
			{
				Collider2D a = live[i];
				Rigidbody2D ra = attachedBodies[i];
				bool aHasBody = !ReferenceEquals(ra, null);
				for (int j = i + 1; j < n; j++)
				{
					if (minX[i] > maxX[j] || maxX[i] < minX[j] || minY[i] > maxY[j] || maxY[i] < minY[j]) continue;
					Rigidbody2D rb = attachedBodies[j];
					if (aHasBody ? ReferenceEquals(ra, rb) : ReferenceEquals(rb, null)) continue;
					Collider2D b = live[j];
					if (Physics2D.Ignored(a, b)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && BothKinematic(a, b)) continue;
					long key = Physics2D.PairKey(a, b);
					Contact old;
					if (touching.TryGetValue(key, out old)) now[key] = old;
					else now[key] = new Contact { a = a, b = b, trigger = trigger };
				}
			}

			List<KeyValuePair<int, Contact>> events = new List<KeyValuePair<int, Contact>>();
			foreach (KeyValuePair<long, Contact> old in touching)
				if (!now.ContainsKey(old.Key)) events.Add(new KeyValuePair<int, Contact>(EXIT, old.Value));
			foreach (KeyValuePair<long, Contact> c in now)
				events.Add(new KeyValuePair<int, Contact>(touching.ContainsKey(c.Key) ? STAY : ENTER, c.Value));
			touching = now;

			// 4. The messages, to both sides (and to the body's object when the collider is on a child).
			foreach (KeyValuePair<int, Contact> e in events)
			{
				Contact c = e.Value;
				if (!c.trigger && e.Key != EXIT && BothKinematic(c.a, c.b)) continue;   // made so by an earlier message
				string message = c.trigger ? TRIGGER_MESSAGES[e.Key] : COLLISION_MESSAGES[e.Key];
				Deliver(c.a, c.b, message, c.trigger);
				Deliver(c.b, c.a, message, c.trigger);
			}
		}

		/// <summary>As in Unity, two kinematic bodies touch only through a trigger.</summary>
		private static bool BothKinematic(Collider2D a, Collider2D b)
		{
			Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
			return ra != null && rb != null && ra.isKinematic && rb.isKinematic;
		}

		private static bool BodyLive(Rigidbody2D body)
		{
			GameObject go = body.gameObject;
			return !body.destroyed && body.simulated && go != null && go.inScene && !go.destroyed && go.activeInHierarchy;
		}

		private static void Integrate(Rigidbody2D body, float dt)
		{
			RigidbodyConstraints2D k = body.constraints;
			body.stepStart = body.position;
			if (body.movePosition.HasValue)
			{
				Vector2 target = body.movePosition.Value;
				body.movePosition = null;
				body.position = target;
			}
			else
			{
				if (!body.isKinematic)
					body.velocity += Physics2D.gravity * (body.gravityScale * dt);
				if ((k & RigidbodyConstraints2D.FreezePositionX) != 0) body.velocity = new Vector2(0f, body.velocity.y);
				if ((k & RigidbodyConstraints2D.FreezePositionY) != 0) body.velocity = new Vector2(body.velocity.x, 0f);
				if (body.velocity.x != 0f || body.velocity.y != 0f)
				{
					Vector3 p = body.transform.position;
					body.transform.position = new Vector3(p.x + body.velocity.x * dt, p.y + body.velocity.y * dt, p.z);
				}
			}
			if (body.moveRotation.HasValue)
			{
				body.rotation = body.moveRotation.Value;
				body.moveRotation = null;
			}
			else
			{
				if ((k & RigidbodyConstraints2D.FreezeRotation) != 0) body.angularVelocity = 0f;
				if (body.angularVelocity != 0f) body.transform.Rotate(0f, 0f, body.angularVelocity * dt);
			}
		}

		private static void Resolve(List<Collider2D> live)
		{
			// The solids that stay put while pushing: kinematic ones first, then those with no body, which
			// have the last word: what a kinematic one pushes into the floor comes back out on top.
			List<Collider2D> walls = new List<Collider2D>();
			List<Collider2D> movers = new List<Collider2D>();
			int kinematicCount = 0;
			foreach (Collider2D c in live)
			{
				if (c.isTrigger) continue;
				Rigidbody2D body = c.attachedRigidbody;
				if (body == null) walls.Add(c);
				else if (body.isKinematic) walls.Insert(kinematicCount++, c);
				else if (BodyLive(body)) movers.Add(c);
			}
			List<Bounds> wallBoxes = walls.ConvertAll(c => c.bounds);
			foreach (Collider2D mover in movers)
			{
				Rigidbody2D body = mover.attachedRigidbody;
				Bounds box = mover.bounds;
				for (int i = 0; i < walls.Count; i++)
				{
					if (!Overlap(box, wallBoxes[i]) || Physics2D.Ignored(mover, walls[i])) continue;
					PushOut(body, box, wallBoxes[i], i >= kinematicCount);
					box = mover.bounds;
				}
			}
		}

		private static bool Overlap(Bounds a, Bounds b)
		{
			return a.min.x < b.max.x && a.max.x > b.min.x && a.min.y < b.max.y && a.max.y > b.min.y;
		}

		/// <summary>Moves the body out of the box along the axis it went in least, and stops its motion into it.
		/// Out of a static box, the body goes back to the side it was on when the step began, never through.</summary>
		private static void PushOut(Rigidbody2D body, Bounds a, Bounds b, bool isStatic)
		{
			float overlapX = Math.Min(a.max.x - b.min.x, b.max.x - a.min.x);
			float overlapY = Math.Min(a.max.y - b.min.y, b.max.y - a.min.y);
			if (overlapX <= 0f || overlapY <= 0f) return;
			Vector3 from = a.center;
			bool alongX = overlapX < overlapY;
			if (isStatic)
			{
				Vector2 back = body.stepStart - body.position;
				Bounds was = new Bounds(a.center + (Vector3)back, a.max - a.min);
				bool besideX = was.max.x <= b.min.x + SKIN || was.min.x >= b.max.x - SKIN;
				bool besideY = was.max.y <= b.min.y + SKIN || was.min.y >= b.max.y - SKIN;
				if (besideX != besideY) alongX = besideX;
				from = was.center;
			}
			Vector3 p = body.transform.position;
			Vector2 v = body.velocity;
			if (alongX)
			{
				if (from.x < b.center.x) { p.x -= a.max.x - b.min.x; if (v.x > 0f) v.x = 0f; }
				else { p.x += b.max.x - a.min.x; if (v.x < 0f) v.x = 0f; }
			}
			else
			{
				if (from.y < b.center.y) { p.y -= a.max.y - b.min.y; if (v.y > 0f) v.y = 0f; }
				else { p.y += b.max.y - a.min.y; if (v.y < 0f) v.y = 0f; }
			}
			body.transform.position = p;
			body.velocity = v;
		}

		private static void Deliver(Collider2D self, Collider2D other, string message, bool trigger)
		{
			GameObject go = self.gameObject;
			if (go == null || go.destroyed || self.destroyed || !go.inScene) return;
			object arg;
			if (trigger) arg = other;
			else arg = new Collision2D { otherSide = other };
			World.SendToScripts(go, message, arg);
			Rigidbody2D body = self.attachedRigidbody;
			if (body != null && !ReferenceEquals(body.gameObject, go) && !body.gameObject.destroyed)
				World.SendToScripts(body.gameObject, message, arg);
		}
	}
}

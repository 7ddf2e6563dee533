// Stand-in for the Unity engine: axis-aligned boxes for colliders, the character controller,
// raycasts and pinhole cameras. There is no physics engine; nothing falls unless a script moves it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal bool Live { get { return enabled && !destroyed && go.activeInHierarchy; } }
		internal virtual void GetBox(out Vector3 min, out Vector3 max) { min = max = transform.position; }

		internal static List<Collider> All()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is Collider && ((Collider)c).Live) list.Add((Collider)c);
			return list;
		}

		internal static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax, int skipAxis)
		{
			for (int i = 0; i < 3; i++)
				if (i != skipAxis && !(amin[i] < bmax[i] - 1e-4f && amax[i] > bmin[i] + 1e-4f)) return false;
			return true;
		}
	}

	/// <summary>An axis-aligned box at its transform, scaled by lossyScale; rotation is ignored.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal override void GetBox(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(center, s);
			Vector3 h = Vector3.Scale(size, s) / 2;
			h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
			min = c - h;
			max = c + h;
		}
	}

	public class CharacterController : Collider
	{
		public Vector3 center = Vector3.zero;
		public float height = 2f;
		public float radius = 0.5f;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		HashSet<Collider> touching = new HashSet<Collider>();

		/// <summary>
		/// The shape is a box whose half-sizes are radius, half the height (at least radius) and
		/// radius, unlike Unity, whose character controller is a capsule.
		/// </summary>
		internal override void GetBox(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.position + center;
			Vector3 h = new Vector3(radius, Math.Max(height / 2, radius), radius);
			min = c - h;
			max = c + h;
		}

		/// <summary>Moves along y, then x, then z, stopping at the face of any solid box it would enter.
		/// A box sunk less than 0.1 into from above pushes the controller back up on a downward move.</summary>
		public void Move(Vector3 motion)
		{
			// Move returns nothing in this stub, unlike Unity, where it returns CollisionFlags.
			Vector3 start = transform.position;
			bool grounded = false;
			List<Collider> all = All();
			foreach (int axis in new int[] { 1, 0, 2 })
			{
				float d = motion[axis];
				if (d == 0) continue;
				float skin = axis == 1 ? 0.1f : 1e-4f;
				Vector3 min, max;
				GetBox(out min, out max);
				foreach (Collider c in all)
				{
					if (c == this || c.isTrigger) continue;
					Vector3 cmin, cmax;
					c.GetBox(out cmin, out cmax);
					if (!Overlap(min, max, cmin, cmax, axis)) continue;
					if (d < 0 && min[axis] >= cmax[axis] - skin && min[axis] + d < cmax[axis])
					{
						d = cmax[axis] - min[axis];
						if (axis == 1) grounded = true;
					}
					else if (d > 0 && max[axis] <= cmin[axis] + skin && max[axis] + d > cmin[axis])
						d = cmin[axis] - max[axis];
				}
				Vector3 p = transform.position;
				p[axis] += d;
				transform.position = p;
			}
			isGrounded = grounded;
			velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;

			Vector3 bmin, bmax;
			GetBox(out bmin, out bmax);
			HashSet<Collider> now = new HashSet<Collider>();
			foreach (Collider c in all)
			{
				if (c == this || !c.isTrigger) continue;
				Vector3 cmin, cmax;
				c.GetBox(out cmin, out cmax);
				if (Overlap(bmin, bmax, cmin, cmax, -1)) now.Add(c);
			}
			foreach (Collider c in now)
			{
				if (touching.Contains(c)) continue;
				gameObject.SendMessage("OnTriggerEnter", c, SendMessageOptions.DontRequireReceiver);
				c.gameObject.SendMessage("OnTriggerEnter", this, SendMessageOptions.DontRequireReceiver);
			}
			// Only entering is reported: leaving a trigger sends nothing here, unlike Unity, which
			// also sends OnTriggerExit and OnTriggerStay.
			touching = now;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest live collider, triggers too, whose box the ray enters.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Collider.All())
			{
				Vector3 min, max;
				c.GetBox(out min, out max);
				float enter = float.MinValue, exit = float.MaxValue;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (Math.Abs(d) < 1e-9f) { miss = o < min[i] || o > max[i]; continue; }
					float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (miss || enter > exit || enter < 0 || enter >= best) continue;
				best = enter;
				hitInfo.collider = c;
				hitInfo.distance = enter;
				hitInfo.point = ray.GetPoint(enter);
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float depth;
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in Enabled()) if (c.tag == "MainCamera") return c;
				return null;
			}
		}

		internal static List<Camera> Enabled()
		{
			List<Camera> list = new List<Camera>();
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components) if (c is Camera && ((Camera)c).enabled) list.Add((Camera)c);
			return list;
		}

		float Tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		float Aspect { get { return Screen.width / (float)Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * Tan * Aspect, (position.y / Screen.height * 2 - 1) * Tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((l.x / (l.z * Tan * Aspect) + 1) / 2 * Screen.width, (l.y / (l.z * Tan) + 1) / 2 * Screen.height, l.z);
		}
	}
}

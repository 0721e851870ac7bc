// A plain stand-in for the Unity engine, which can't run here: the camera, rays against 3D boxes and
// 2D trigger shapes in the x-y plane. No physics engine.
using System;

namespace UnityEngine
{
	// An orthographic camera looking along +z.
	public class Camera : Component
	{
		public float orthographicSize = 5;
		/// <summary>
		/// The first object with a Camera is returned, with no check of tag or enabled state; Unity
		/// returns the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { foreach (GameObject go in Host.scene) { var c = go.GetComponent<Camera>(); if (c != null) return c; } return null; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float aspect = (float)Screen.width / Screen.height;
			return transform.position + new Vector3((p.x / Screen.width * 2 - 1) * orthographicSize * aspect, (p.y / Screen.height * 2 - 1) * orthographicSize, p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component
	{
		public virtual bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = new RaycastHit(); return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { collider = this };
			Vector3 c = transform.position, s = Vector3.Scale(size, transform.lossyScale);
			// A ray that starts inside a box hits it here at distance 0; Unity's raycasts skip
			// colliders that contain the ray's origin.
			float near = 0, far = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = c[i] - Math.Abs(s[i]) / 2, hi = c[i] + Math.Abs(s[i]) / 2;
				if (d == 0) { if (o < lo || o > hi) return false; continue; }
				float a = (lo - o) / d, b = (hi - o) / d;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
				if (near > far) return false;
			}
			hit.distance = near;
			return true;
		}
	}

	public static class Physics
	{
		// The nearest 3D collider of the scene on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in Host.scene)
			{
				var c = go.GetComponent<Collider>();
				if (c != null && c.Raycast(ray, out RaycastHit h, float.MaxValue) && h.distance < hit.distance) hit = h;
			}
			return hit.collider != null;
		}
	}

	// 2D shapes, centred on their object, scaled by its scale, checked in the x-y plane.
	public class Collider2D : Component
	{
		internal Vector2 Half()
		{
			Vector3 s = transform.lossyScale;
			if (this is CircleCollider2D c) { float r = c.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); return new Vector2(r, r); }
			Vector2 size = ((BoxCollider2D)this).size;
			return new Vector2(size.x * Math.Abs(s.x) / 2, size.y * Math.Abs(s.y) / 2);
		}

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector2 ha = Half(), hb = other.Half();
			if (this is CircleCollider2D && other is CircleCollider2D)
				return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) <= (ha.x + hb.x) * (ha.x + hb.x);
			if (this is CircleCollider2D) return other.Overlaps(this);
			if (other is CircleCollider2D)
			{
				float dx = Math.Max(Math.Abs(b.x - a.x) - ha.x, 0), dy = Math.Max(Math.Abs(b.y - a.y) - ha.y, 0);
				return dx * dx + dy * dy <= hb.x * hb.x;
			}
			return Math.Abs(a.x - b.x) <= ha.x + hb.x && Math.Abs(a.y - b.y) <= ha.y + hb.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}
}

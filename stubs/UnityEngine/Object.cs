// A plain stand-in for the Unity engine, which can't run here: the scene, its objects and
// components, and Host, the host's part (frames, touches, prefabs kept out of the scene).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's objects, components and transforms, and Host runs each frame as Start,
	/// trigger events, Update, then the pending destroys, in that order.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		// Copies the original's whole hierarchy into the scene and points references inside it at the copies.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Copy(go, map);
			copy.name = go.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object o in map.Values)
				if (o is Component)
					for (System.Type t = o.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (f.GetValue(o) is Object r && map.ContainsKey(r)) f.SetValue(o, map[r]);
			return map[original];
		}

		static GameObject Copy(GameObject go, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(go.name);
			map[go] = copy;
			map[go.transform] = copy.transform;
			copy.transform.localPosition = go.transform.localPosition;
			copy.transform.localRotation = go.transform.localRotation;
			copy.transform.localScale = go.transform.localScale;
			foreach (Component c in go.components)
			{
				if (c is Transform) continue;
				var cc = (Component)c.MemberwiseClone();
				cc.gameObject = copy;
				if (cc is MonoBehaviour b) b.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in go.transform.children)
				Copy(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		// Calls the method on each MonoBehaviour of the object, as animation events do.
		public void SendMessage(string method)
		{
			bool found = false;
			foreach (Component c in components.ToArray())
				found |= c is MonoBehaviour && Host.Call(c, method);
			if (!found) Debug.Log("error: SendMessage " + method + " has no receiver on " + name);
		}

		public static GameObject Find(string name)
		{
			return Host.scene.Find(g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string method) { gameObject.SendMessage(method); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform up;

		// Setting the parent keeps the local values.
		public Transform parent
		{
			get { return up; }
			// Unlike Unity, whose parent setter keeps the world position, this keeps the local
			// values, so the child moves with its new parent.
			set { if (up != null) up.children.Remove(this); up = value; if (up != null) up.children.Add(this); }
		}
		public Vector3 position
		{
			get { return up == null ? localPosition : up.TransformPoint(localPosition); }
			set { localPosition = up == null ? value : up.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			p = localPosition + localRotation * Vector3.Scale(localScale, p);
			return up == null ? p : up.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (up != null) p = up.InverseTransformPoint(p);
			p = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}
	}

	// The host's part: what Unity's player loop does for the scripts.
	public static class Host
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

		// Clears the scene for a new screen; saved values stay.
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			touching.Clear();
			Input.touches = new Touch[0];
			Time.timeScale = 1;
		}

		// Keeps an object and its children out of the scene, as a prefab.
		public static void Prefab(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
		}

		// A touch that begins at this screen pixel in the next frame.
		public static void Touch(float x, float y)
		{
			Input.touches = new Touch[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Began } };
			Input.mousePosition = new Vector3(x, y, 0);
		}

		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			var behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b)
					{
						if (!b.started) { b.started = true; Call(b, "Start"); }
						behaviours.Add(b);
					}
			Triggers();
			foreach (MonoBehaviour b in behaviours) Call(b, "Update");
			Input.touches = new Touch[0];
			Flush();
		}

		// Sends OnTriggerEnter2D to both sides when two 2D colliders begin to overlap.
		static void Triggers()
		{
			var all = new List<Collider2D>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is Collider2D c2) all.Add(c2);
			var now = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					// Any overlapping pair of 2D colliders gets the event in this stub, while
					// Unity also needs a Rigidbody2D on one side and a trigger collider.
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					foreach (Component c in a.gameObject.components.ToArray()) if (c is MonoBehaviour) Call(c, "OnTriggerEnter2D", b);
					foreach (Component c in b.gameObject.components.ToArray()) if (c is MonoBehaviour) Call(c, "OnTriggerEnter2D", a);
				}
			touching = now;
		}

		// Applies the pending destroys.
		public static void Flush()
		{
			foreach (Object o in doomed)
			{
				if (o is GameObject go)
				{
					go.transform.parent = null;
					// A destroyed object only leaves the scene and references to it stay non-null,
					// unlike Unity, where a destroyed object compares equal to null.
					Prefab(go);
				}
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			doomed.Clear();
		}

		// Calls a script's method by name; an exception in it is logged and the frame goes on.
		internal static bool Call(Object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.Log("error: " + e.InnerException); }
			return true;
		}
	}
}

// Stand-in for the Unity engine (not Unity itself): objects, components and behaviours, with only
// the members the game's scripts call. Host.cs runs them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		public static void Destroy(Object obj) { Host.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { Host.Destroy(obj, t); }
		public static void DestroyObject(Object obj) { Host.Destroy(obj, 0); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject may be copied here, and only its own components are copied,
			// through CopyTo; Unity also accepts a component and clones the whole child hierarchy.
			var source = (GameObject)original;
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.components.Clear();
			foreach (var c in source.components)
				copy.components.Add(c.CopyTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in Host.objects)
				if (go.activeInHierarchy && go.GetComponent<T>() is T found)
					return found;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }
		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake does not run here; the new behaviour wakes at the next Host.Frame, whereas
			// Unity calls Awake inside AddComponent.
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Host.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual Component CopyTo(GameObject go)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the named method, at any visibility, after that many scaled seconds unless the object is gone.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.After(this, time, () => Host.Send(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine) { Host.Step(this, routine); }

		internal override Component CopyTo(GameObject go)
		{
			var c = (MonoBehaviour)base.CopyTo(go);
			c.awoken = c.started = false;
			return c;
		}
	}

	/// <summary>World position and rotation only: children do not move with their parent.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public void DetachChildren()
		{
			foreach (var child in children.ToArray())
				child.parent = null;
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		/// <summary>Turns to face the point: yaw and pitch, no roll.</summary>
		public void LookAt(Vector3 point)
		{
			var d = point - position;
			if (d.magnitude < 1e-5f) return;
			float flat = (float)System.Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-Mathf.Deg(System.Math.Atan2(d.y, flat)), Mathf.Deg(System.Math.Atan2(d.x, d.z)), 0);
		}

		internal override Component CopyTo(GameObject go)
		{
			var c = (Transform)base.CopyTo(go);
			c.parentTransform = null;
			c.children = new List<Transform>();
			return c;
		}
	}
}

// Stand-in for the Unity engine, not the engine: objects, components and transforms, written from
// the calls of the game's scripts. The running scene and the player loop are in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only this bool test treats a destroyed object as gone; == and != are not overloaded
		/// here, so a destroyed object compared with null gives false, while Unity's == gives true.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Takes effect at the end of the frame; the scripts destroy only whole objects.</summary>
		public static void Destroy(Object o) { Engine.pendingDestroy.Add(o); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (T t in Engine.All<T>())
				return t;
			return null;
		}

		/// <summary>A copy of the original's object, with its components and children, active in
		/// the running scene; references inside the copied tree point at the copies.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, map);
			foreach (Object made in map.Values)
				for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(made) is Object o && map.TryGetValue(o, out Object mapped))
							f.SetValue(made, mapped);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.log.Add("created " + copy.name);
			return (T)map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name, source.transform is RectTransform);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					// MemberwiseClone copies every field, private ones too, and leaves lists and
					// arrays shared with the original; Unity's Instantiate copies only serialized
					// fields and gives the copy its own lists.
					Component k = (Component)c.MemberwiseClone();
					if (k is MonoBehaviour m)
						m.started = false;
					copy.Attach(k);
					map[c] = k;
				}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject(string name) : this(name, false) { }

		/// <summary>A UI object gets a RectTransform, as in Unity.</summary>
		public GameObject(string name, bool ui)
		{
			this.name = name;
			inScene = true;
			Engine.objects.Add(this);
			Attach(ui ? new RectTransform() : new Transform());
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts
		/// during this call.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		internal void Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			if (c is Transform t)
				transform = t;
			components.Add(c);
			if (inScene)
				Engine.components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default(T);
		}

		/// <summary>Active objects of the running scene only.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Engine.objects)
				if (o.name == name && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>This object and its active children, depth first.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(gameObject, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject o, List<T> found)
		{
			foreach (Component c in o.components)
				if (c is T t)
					found.Add(t);
			foreach (Transform child in o.transform.children)
				if (child.gameObject.activeSelf)
					Collect(child.gameObject, found);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			// Keeps the local position, rotation and scale, so the world placement changes;
			// Unity's parent setter keeps the world position and rotation instead.
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		/// <summary>Parent scale is left out of world positions in this stand-in.</summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		/// <summary>Turns around the object's own axes.</summary>
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp) { rotation = Quaternion.LookRotation(worldPosition - position, worldUp); }
	}

	/// <summary>A UI transform; its rectangle, sizeDelta wide and high, is centred on its position.</summary>
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}

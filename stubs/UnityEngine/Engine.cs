// Stand-in for the Unity engine, not the engine: the running scene, the player loop, fixed steps,
// trigger messages and the engine's static services (time, input, saved settings, scene loads).
// Engine is the host side: the example registers the scenes, sets the keys held and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The build list: each entry builds one scene from scratch.</summary>
		public static Action[] scenes;
		public static int sceneIndex;
		/// <summary>Set by Application.Quit; the host's loop ends.</summary>
		public static bool quit;
		/// <summary>What the screen and speakers showed: sounds, animations, objects made and gone.</summary>
		public static List<string> log = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static int pendingScene = -1;
		static double fixedTime;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static HashSet<MonoBehaviour> pointed = new HashSet<MonoBehaviour>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Every object of the running scene goes, and the scene is built again.</summary>
		public static void Load(int index)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			components.Clear();
			touching.Clear();
			pointed.Clear();
			pendingScene = -1;
			sceneIndex = index;
			scenes[index]();
		}

		/// <summary>Takes an object and its children out of the running scene, as a prefab.</summary>
		public static T Prefab<T>(T o) where T : Component
		{
			TakeOut(o.transform, false);
			return o;
		}

		/// <summary>Takes an object and all its children, active or not, out of the running scene.</summary>
		static void TakeOut(Transform t, bool destroy)
		{
			t.gameObject.inScene = false;
			t.gameObject.destroyed |= destroy;
			objects.Remove(t.gameObject);
			components.RemoveAll(c => c.gameObject == t.gameObject);
			foreach (Transform child in t.children)
				TakeOut(child, destroy);
		}

		public static IEnumerable<T> All<T>()
		{
			foreach (Component c in components)
				if (c is T t && c.gameObject.activeInHierarchy)
					yield return t;
		}

		static bool Runs(Component c)
		{
			return c is MonoBehaviour m && m.enabled && c.gameObject.activeInHierarchy && !c.gameObject.destroyed;
		}

		static void Send(Component c, string message, params object[] args)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
				methods[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, args.Length == m.GetParameters().Length ? args : null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>One frame of 0.02 s: Start, fixed steps, pointer events, Update, then the
		/// pending Destroys and scene load.</summary>
		public static void Frame()
		{
			foreach (Component c in components.ToArray())
				if (Runs(c) && !((MonoBehaviour)c).started)
				{
					((MonoBehaviour)c).started = true;
					Send(c, "Start");
				}

			fixedTime += 0.02 * Time.timeScale;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6)
			{
				fixedTime -= Time.fixedDeltaTime;
				FixedStep();
			}
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;

			PointerStep();
			foreach (Component c in components.ToArray())
				if (Runs(c))
					Send(c, "Update");

			foreach (GameObject g in pendingDestroy)
			{
				if (g.destroyed)
					continue;
				log.Add("destroyed " + g.name);
				g.transform.parent = null;
				TakeOut(g.transform, true);
			}
			pendingDestroy.Clear();
			Input.previous = new HashSet<string>(Input.held);
			if (pendingScene >= 0)
				Load(pendingScene);
		}

		/// <summary>FixedUpdate, velocities, then trigger messages for overlapping boxes. A body whose
		/// solid (non-trigger) collider would come to overlap another object's solid collider (a
		/// BoxCollider that is not a trigger, or a CharacterController) that it did not overlap
		/// before stays where it was for that step: no pushing, no bounce.</summary>
		static void FixedStep()
		{
			Time.deltaTime = Time.fixedDeltaTime;
			foreach (Component c in components.ToArray())
				if (Runs(c) && ((MonoBehaviour)c).started)
					Send(c, "FixedUpdate");
			List<Collider> colliders = new List<Collider>(All<Collider>());
			List<Collider> solid = colliders.FindAll(c => !c.isTrigger);
			foreach (Rigidbody r in All<Rigidbody>())
			{
				Vector3 from = r.transform.position;
				List<Collider> before = solid.FindAll(c => Hits(r, c));
				r.transform.position = from + r.velocity * Time.fixedDeltaTime;
				if (solid.Exists(c => Hits(r, c) && !before.Contains(c)))
					r.transform.position = from;
			}

			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && (a.Moves() || b.Moves()) && a.Overlaps(b))
						now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now)
				Touch(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && !a.gameObject.destroyed && !b.gameObject.destroyed)
					Touch(a, b, "OnTriggerExit");
			touching = now;
		}

		static bool Hits(Rigidbody body, Collider other)
		{
			foreach (Component c in body.gameObject.components)
				if (c is Collider own && !own.isTrigger && other.gameObject != body.gameObject && own.Overlaps(other))
					return true;
			return false;
		}

		static void Touch(Collider a, Collider b, string message)
		{
			foreach (Component c in a.gameObject.components.ToArray())
				if (c is MonoBehaviour)
					Send(c, message, b);
			foreach (Component c in b.gameObject.components.ToArray())
				if (c is MonoBehaviour)
					Send(c, message, a);
		}

		/// <summary>The event system: enter and exit as the mouse crosses a UI object's rectangle.</summary>
		static void PointerStep()
		{
			foreach (MonoBehaviour m in new List<MonoBehaviour>(All<MonoBehaviour>()))
			{
				if (!(m is IPointerEnterHandler || m is IPointerExitHandler) || !(m.transform is RectTransform r))
					continue;
				bool over = Math.Abs(Input.mousePosition.x - r.position.x) <= r.sizeDelta.x / 2 && Math.Abs(Input.mousePosition.y - r.position.y) <= r.sizeDelta.y / 2;
				if (over && pointed.Add(m) && m is IPointerEnterHandler enter)
					enter.OnPointerEnter(new PointerEventData());
				if (!over && pointed.Remove(m) && m is IPointerExitHandler exit)
					exit.OnPointerExit(new PointerEventData());
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { A, D, E, F, S, W, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	/// <summary>The host sets the keys held (Unity's key names: "w", "return", "up", "space",
	/// plus "fire1" and "fire2") and the mouse; a key is down only in the first frame it is held.</summary>
	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> previous = new HashSet<string>();
		public static Vector3 mousePosition;
		/// <summary>The mouse movement of this frame, read as the Mouse X and Mouse Y axes.</summary>
		public static Vector2 mouseDelta;

		static string Name(KeyCode key)
		{
			string name = key.ToString().ToLowerInvariant();
			return name.EndsWith("arrow") ? name.Substring(0, name.Length - 5) : name;
		}

		public static bool GetKeyDown(string name) { return held.Contains(name) && !previous.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKey(KeyCode key) { return held.Contains(Name(key)); }
		public static bool GetButtonDown(string button) { return GetKeyDown(button.ToLowerInvariant()); }

		public static float GetAxis(string axis)
		{
			if (axis == "Mouse X")
				return mouseDelta.x;
			if (axis == "Mouse Y")
				return mouseDelta.y;
			return held.Contains(axis == "Jump" ? "space" : axis.ToLowerInvariant()) ? 1f : 0f;
		}
	}

	/// <summary>Saved settings, kept for the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static float GetFloat(string key) { return values.TryGetValue(key, out float v) ? v : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static void Quit() { Engine.quit = true; }
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static CursorLockMode lockState;
		public static bool visible = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene is built again at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
	}
}

// Stand-in for the Unity engine, not the engine: cameras, sound, animation, rendering, lights,
// bodies and colliders, with only the members the game's scripts use. Nothing is drawn or heard;
// what would be is kept readable (Engine.log, Animator.state) so the host can print it.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.All<Camera>())
					if (c.enabled && c.gameObject.tag == "MainCamera")
						return c;
				return null;
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public void Play() { Engine.log.Add("sound " + (clip == null ? name : clip.name)); }
	}

	public class Animator : Behaviour
	{
		/// <summary>The state last played.</summary>
		public string state;

		/// <summary>Playing the state that already runs does not start it again.</summary>
		public void Play(string stateName)
		{
			if (state != stateName)
				Engine.log.Add("anim " + stateName);
			state = stateName;
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Rigidbody : Component
	{
		/// <summary>Moves its object in each fixed step.</summary>
		public Vector3 velocity;
		public bool freezeRotation;
	}

	/// <summary>An axis-aligned box around its object's position, in world space.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual Vector3 extents { get { return new Vector3(0.5f, 0.5f, 0.5f); } }

		internal bool Moves() { return GetComponent<Rigidbody>() != null || this is CharacterController; }

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position, e = extents + other.extents;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 extents { get { return size / 2; } }
	}

	/// <summary>One unit wide and two high.</summary>
	public class CharacterController : Collider
	{
		internal override Vector3 extents { get { return new Vector3(0.5f, 1f, 0.5f); } }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

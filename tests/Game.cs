using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is global, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as a player would: load a scene, hold keys, run frames.</summary>
static class Game
{
	public static void Load(int scene)
	{
		Scenes.Register();
		Time.timeScale = 1;
		UnityEngine.Random.InitState(1);
		PlayerPrefs.DeleteAll();
		Input.mouseDelta = new Vector2(0, 0);
		Input.mousePosition = Vector3.zero;
		Engine.quit = false;
		PauseMenuMetrocat.GameIsPaused = false;
		Engine.Load(scene);
		Run(1);
		Engine.log.Clear();
	}

	public static void Run(int frames, params string[] keys)
	{
		Input.held = new HashSet<string>(keys);
		for (int i = 0; i < frames; i++)
			Engine.Frame();
	}

	/// <summary>Held for one frame, then released for the given frames.</summary>
	public static void Press(string key, int after = 1)
	{
		Run(1, key);
		Run(after);
	}

	public static T Get<T>(string name = "First Person Player") { return GameObject.Find(name).GetComponent<T>(); }

	public static Transform At(string name) { return GameObject.Find(name).transform; }

	public static void Goto(float x, float y, float z, int frames = 2)
	{
		At("First Person Player").position = new Vector3(x, y, z);
		Run(frames);
	}

	public static int Count(string entry) { return Engine.log.Count(e => e == entry); }

	public static int EnemyHealth() { return (int)typeof(EnemyHealthManager).GetField("currentHealth", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Get<EnemyHealthManager>("Spideroach")); }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads scene 0 (or the scene the first argument names) and runs the player loop
/// from typed commands, one per line, printing what the screen shows after each. It ends at the
/// end of input or when the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		Run(new string[0], 1);
		Print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			switch (w[0].ToLowerInvariant())
			{
				case "wait":
					Run(new string[0], Number(w[1]));
					break;
				case "hold":
					Run(new[] { w[1].ToLowerInvariant() }, Number(w[2]));
					Run(new string[0], 1);
					break;
				case "goto":
					GameObject.Find("First Person Player").transform.position = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
					Run(new string[0], 1);
					break;
				case "mouse":
					Input.mouseDelta = new Vector2(Number(w[1]), Number(w[2]));
					Run(new string[0], 1);
					Input.mouseDelta = new Vector2(0, 0);
					break;
				case "pointer":
					Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
					Run(new string[0], 1);
					break;
				case "show":
					Show(string.Join(" ", w, 1, w.Length - 1));
					continue;
				case "set":
					if (!Set(string.Join(" ", w, 1, w.Length - 3), w[w.Length - 2], w[w.Length - 1]))
						continue;
					Run(new string[0], 1);
					break;
				default:
					// Keys pressed together for one frame, then released for five.
					Run(line.ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries), 1);
					Run(new string[0], 5);
					break;
			}
			Print();
		}
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Run(string[] keys, float frames)
	{
		Input.held = new HashSet<string>(keys);
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame();
	}

	static void Print()
	{
		GameObject body = GameObject.Find("First Person Player");
		Console.WriteLine("scene " + Engine.sceneIndex + ", player at " + body.transform.position + (Engine.quit ? ", game quit" : ""));
		foreach (Text t in Engine.All<Text>())
			if (t.enabled && t.text != "" && t.color.a > 0.001f)
				Console.WriteLine("  " + t.name + ": " + t.text + Alpha(t));
		MenuEvents menu = GameObject.Find("Canvas").GetComponent<MenuEvents>();
		Text[] rows = menu.optionsActive ? new[] { menu.optionsAudio, menu.optionsMusic, menu.optionsMouse } : new[] { menu.newgame, menu.options, menu.credits, menu.help, menu.quit };
		if (menu.enabled && menu.menuActive && !menu.helpActive && !menu.creditsActive && menu.menuSelection >= 1 && menu.menuSelection <= rows.Length)
			Console.WriteLine("  selected: " + rows[menu.menuSelection - 1].text);
		foreach (Image i in Engine.All<Image>())
			if (i.enabled && i.color.a > 0.001f)
				Console.WriteLine("  image " + i.name + Alpha(i));
		foreach (string e in Engine.log)
			Console.WriteLine("  " + e);
		Engine.log.Clear();
	}

	static string Alpha(Graphic g)
	{
		return g.color.a < 0.999f ? string.Format(CultureInfo.InvariantCulture, " (alpha {0:0.00})", g.color.a) : "";
	}

	/// <summary>Where an object stands and what its light, renderer or sound is doing.</summary>
	static void Show(string name)
	{
		GameObject o = GameObject.Find(name);
		if (!o)
		{
			Console.WriteLine("  no active object " + name);
			return;
		}
		string s = "  " + name + " at " + o.transform.position + ", angles " + o.transform.eulerAngles + ", scale " + o.transform.localScale;
		if (o.GetComponent<Light>())
			s += ", light " + o.GetComponent<Light>().intensity.ToString("0.00", CultureInfo.InvariantCulture);
		if (o.GetComponent<Renderer>())
			s += ", shown " + o.GetComponent<Renderer>().enabled + ", texture offset " + o.GetComponent<Renderer>().material.mainTextureOffset + " scale " + o.GetComponent<Renderer>().material.mainTextureScale;
		if (o.GetComponent<AudioSource>())
			s += ", volume " + o.GetComponent<AudioSource>().volume.ToString("0.00", CultureInfo.InvariantCulture);
		Console.WriteLine(s);
		foreach (MonoBehaviour m in Scripts(o))
		{
			List<string> values = new List<string>();
			foreach (FieldInfo f in Fields(m))
				values.Add(f.Name + " " + Convert.ToString(f.GetValue(m), CultureInfo.InvariantCulture));
			Console.WriteLine("  " + m.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	/// <summary>The scripts on the object itself, not on its children.</summary>
	static IEnumerable<MonoBehaviour> Scripts(GameObject o)
	{
		foreach (MonoBehaviour m in o.transform.GetComponentsInChildren<MonoBehaviour>())
			if (m.gameObject == o)
				yield return m;
	}

	/// <summary>A script's public bool, int, float and string fields, as the Inspector lists them.</summary>
	static IEnumerable<FieldInfo> Fields(MonoBehaviour m)
	{
		foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.DeclaringType.Assembly != typeof(MonoBehaviour).Assembly && Array.IndexOf(new[] { typeof(bool), typeof(int), typeof(float), typeof(string) }, f.FieldType) >= 0)
				yield return f;
	}

	/// <summary>The Inspector's tick while playing: sets the field on the first script of the
	/// object that has it; false, with a line saying why, when there is none.</summary>
	static bool Set(string name, string field, string value)
	{
		GameObject o = GameObject.Find(name);
		if (!o)
		{
			Console.WriteLine("  no active object " + name);
			return false;
		}
		foreach (MonoBehaviour m in Scripts(o))
			foreach (FieldInfo f in Fields(m))
				if (f.Name == field)
				{
					f.SetValue(m, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
					return true;
				}
		Console.WriteLine("  no field " + field + " on " + name);
		return false;
	}
}

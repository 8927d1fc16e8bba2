// The example host: the engine's part, not the game's scene files. It builds in code the objects
// that each scene holds, wires the scripts' public fields as the engine's inspector would, and
// drives the engine stand-in from typed commands.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Host
{
	static readonly string[] order = { "Main Menu", "firstTime", "configs", "async", "PROJECT", "bridge", "house", "died", "level1", "reset" };
	static readonly List<GameObject> made = new List<GameObject>();
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	/// <summary>A fresh engine with the scenes in build order, then SCENE loaded.</summary>
	public static void Start(string scene)
	{
		Engine.Reset();
		foreach (string name in order)
			Engine.AddScene(name, () => Build(name));
		Run("load " + scene);
	}

	/// <summary>One command: load, click, press, wait, move, fire or look.</summary>
	public static void Run(string line)
	{
		Engine.Write("> " + line);
		string[] words = line.Trim().Split(' ');
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "load":
				if (!Engine.Load(rest))
					Engine.Write("host: no scene " + rest);
				break;
			case "click":
				GameObject target = Find(rest);
				if (target != null)
					Engine.Click(target);
				break;
			case "press":
				Engine.Press(rest);
				break;
			case "wait":
				if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Engine.Run(seconds);
				else
					Engine.Write("host: no number " + rest);
				break;
			case "move":
				GameObject what = Find(words.ElementAtOrDefault(1)), onto = Find(words.ElementAtOrDefault(2));
				if (what != null && onto != null)
				{
					what.transform.position = onto.transform.position;
					Engine.Run(Engine.Frame);
				}
				break;
			case "fire":
				GameObject from = Find(words.ElementAtOrDefault(2)), to = Find(words.ElementAtOrDefault(3));
				if (!prefabs.TryGetValue(words.ElementAtOrDefault(1) ?? "", out GameObject prefab))
					Engine.Write("host: no prefab " + words.ElementAtOrDefault(1));
				else if (from != null && to != null)
				{
					Object.Instantiate(prefab, from.transform.position, Quaternion.LookRotation(to.transform.position - from.transform.position));
					Engine.Run(Engine.Frame);
				}
				break;
			case "look":
				foreach (GameObject g in Engine.Scene)
					Engine.Write("look " + g.name + " tag " + g.tag + " at " + g.transform.position
						+ (g.renderer == null ? "" : " renderer " + (g.renderer.enabled ? "on" : "off"))
						+ (g.transform.guiText == null ? "" : " text " + g.transform.guiText.text));
				break;
			default:
				Engine.Write("host: no command " + words[0]);
				break;
		}
	}

	/// <summary>The first active object whose name or tag is the word.</summary>
	static GameObject Find(string word)
	{
		GameObject g = Engine.Scene.FirstOrDefault(o => o.name == word || o.tag == word);
		if (g == null)
			Engine.Write("host: no object " + word);
		return g;
	}

	static void Build(string scene)
	{
		made.Clear();
		scripts.Clear();
		prefabs.Clear();
		Add<Camera>(Obj("Main Camera", tag: "MainCamera"));
		Scenes[scene]();
		foreach (GameObject p in prefabs.Values)
			Engine.Prefab(p);
		// The inspector: clips are placeholders named after their field, 1 s long; a GameObject
		// field left empty points at the object of the same name.
		foreach (MonoBehaviour s in scripts)
			foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(s) == null)
				{
					if (f.FieldType == typeof(AudioClip))
						f.SetValue(s, new AudioClip { name = f.Name });
					if (f.FieldType == typeof(AnimationClip))
						f.SetValue(s, new AnimationClip { name = f.Name, length = 1 });
					if (f.FieldType == typeof(GameObject))
						f.SetValue(s, made.FirstOrDefault(g => g.name == f.Name));
				}
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = null, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.tag = tag ?? g.tag;
		g.transform.parent = parent?.transform;
		g.transform.position = new Vector3(x, y, z);
		made.Add(g);
		return g;
	}

	static GameObject Prefab(string name, string tag = null)
	{
		return prefabs[name] = Obj(name, tag: tag);
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		if (c is MonoBehaviour b)
			scripts.Add(b);
		return c;
	}

	static void Box(GameObject g, float x, float y, float z, bool trigger)
	{
		Collider c = g.AddComponent<Collider>();
		c.size = new Vector3(x, y, z);
		c.isTrigger = trigger;
	}

	/// <summary>Buttons tagged as named, 100 x 40 x 1 at z = 10, in rows that never overlap.</summary>
	static void Buttons(params string[] tags)
	{
		for (int i = 0; i < tags.Length; i++)
			Box(Obj(tags[i], -330 + 110 * (i % 7), 180 - 60 * (i / 7), 10, tags[i]), 100, 40, 1, false);
	}
}

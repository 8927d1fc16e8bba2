// Runs a job as the program does: a fresh engine with example's scenes, then the host's commands.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Starts in the scene and runs the commands; the log so far.</summary>
	public static List<string> In(string scene, params string[] commands)
	{
		Host.Start(scene);
		return Do(commands);
	}

	public static List<string> Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
		return Engine.Log.ToList();
	}

	/// <summary>When the first line holding the text was written, or -1.</summary>
	public static double At(this List<string> log, string text)
	{
		string line = log.FirstOrDefault(l => l.Contains(text));
		return line == null ? -1 : double.Parse(line.Substring(1, 7), CultureInfo.InvariantCulture);
	}

	public static bool Has(this List<string> log, string text)
	{
		return log.Any(l => l.Contains(text));
	}

	public static string[] Fire(int count, string prefab, string from, string to)
	{
		return Enumerable.Repeat("fire " + prefab + " " + from + " " + to, count).ToArray();
	}

	public static bool Alive(string name)
	{
		return Engine.Scene.Any(g => g.name == name);
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).transform.guiText.text;
	}
}

// Runs a job as the program does: a fresh engine, example's scenes, then the host's commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Starts in the scene with these PlayerPrefs, runs the commands, returns the log.</summary>
	public static List<string> Run(string scene, (string key, object value)[] prefs, params string[] commands)
	{
		Host.Start(scene);
		foreach ((string key, object value) in prefs)
			if (value is int i)
				PlayerPrefs.SetInt(key, i);
			else
				PlayerPrefs.SetString(key, (string)value);
		foreach (string command in commands)
			Host.Run(command);
		return Engine.Log.ToList();
	}
}

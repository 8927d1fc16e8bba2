// The start: `dotnet run --project example [SCENE]` starts in SCENE ("Main Menu" when none is
// named), runs the host's commands from standard input, writes the log to standard output and
// saves PlayerPrefs at the end of the input.
using System;
using UnityEngine;

Engine.Output = Console.WriteLine;
Host.Start(args.Length > 0 ? string.Join(" ", args) : "Main Menu");
string line;
while ((line = Console.ReadLine()) != null)
	if (line.Trim().Length > 0)
		Host.Run(line);
PlayerPrefs.Save();

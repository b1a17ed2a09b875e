// Runs the player in-process, as `dotnet run --project player` would, with typed commands, and
// gives back what it printed. Each test starts from a save file of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static string Save;

	/// <summary>A new, empty save file, with the given saved ints already in it.</summary>
	public static void NewSave(params (string key, int value)[] saved)
	{
		Save = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS", Save);
		if (saved.Length > 0) File.WriteAllLines(Save, saved.Select(s => s.key + "=" + s.value));
	}

	/// <summary>The ints in the save file.</summary>
	public static Dictionary<string, int> Saved() => File.ReadAllLines(Save)
		.Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));

	/// <summary>Starts the player at the scene (intro-soldario when null), types the commands and
	/// returns what it printed. A script's exception fails the test.</summary>
	public static string Run(string scene, params string[] commands)
	{
		var output = new StringWriter();
		var errors = new StringWriter();
		var (oldOut, oldError) = (Console.Out, Console.Error);
		Console.SetOut(output);
		Console.SetError(errors);
		try { Player.Run(new StringReader(string.Join("\n", commands) + "\n"), scene); }
		finally { Console.SetOut(oldOut); Console.SetError(oldError); }
		Assert.DoesNotContain("EXCEPTION", errors.ToString());
		return output.ToString();
	}

	public static int Count(string text, string part) => text.Split(part).Length - 1;

	public static GameObject Find(string name) => Engine.Objects().FirstOrDefault(g => g.name == name);
}

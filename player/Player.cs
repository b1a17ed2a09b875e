// The console program that does the engine's part: it registers the scenes in build order and the
// Resources prefabs, loads the first scene (or the one named), then turns typed commands into the
// mouse and keys and runs the frames, until quit or the end of the input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// With no argument the scene at build index 0 is loaded; a given name is looked up in
		// Scenes.Names.
		Run(Console.In, args.Length > 0 ? args[0] : null);
	}

	public static void Run(TextReader input, string scene)
	{
		// Run can be called many times in one process, as the tests do, so the engine and the
		// count of sounds already listed start over first.
		Engine.Reset();
		heard = 0;
		Scenes.Register();
		// An unknown name gives -1 from IndexOf, and the run ends after listing the scene names.
		int index = scene == null ? 0 : Scenes.Names.IndexOf(scene);
		if (index < 0)
		{
			Console.WriteLine("no scene " + scene + "; scenes: " + string.Join(", ", Scenes.Names));
			return;
		}
		Engine.LoadScene(index);
		// One frame runs before the first command is read.
		Engine.Frame();
		string line;
		// The loop ends when Application.Quit sets Engine.quit, when the input ends, or on a quit
		// line; extra spaces and blank lines are ignored.
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			Command(words);
		}
	}

	static void Frames(int count)
	{
		// Stops at once if a script quits partway, so the rest of a wait is not played.
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	/// <summary>
	/// Seconds become frames at 30 per second, rounded, and never fewer than one: 1.1 gives 33,
	/// 0.53 gives 16, and 0.01 gives 1.
	/// </summary>
	static int Seconds(string s) => Math.Max(1, (int)Math.Round(float.Parse(s, CultureInfo.InvariantCulture) * 30));

	/// <summary>
	/// GameObject.Find sees only active objects, and the fallback to Engine.Objects() is what lets
	/// the tests show an object whose active is false.
	/// </summary>
	static GameObject Named(string name) =>
		GameObject.Find(name) ?? Engine.Objects().FirstOrDefault(g => g.name == name);

	/// <summary>Puts the pointer on the object; the mouse position is its place on the screen.</summary>
	static void Point(string name)
	{
		var g = Named(name);
		if (g == null) Console.WriteLine("no object " + name);
		Input.pointer = g;
		Input.overUI = false;
		if (g != null)
		{
			var p = g.transform.position;
			// World units map to 10 pixels from the screen centre, and z is dropped: an object at
			// (2, -1, 5) gives (660, 350, 0).
			Input.mousePosition = new Vector3(Screen.width / 2 + p.x * 10, Screen.height / 2 + p.y * 10, 0);
		}
	}

	static void Command(string[] w)
	{
		string arg(int i) => w.Length > i ? w[i] : null;
		switch (w[0])
		{
			case "click":
			case "hold":
				Point(arg(1));
				// buttonDown and buttonUp each get a frame of their own, and hold puts its seconds
				// of frames between them, so hold X 1 runs 32 frames.
				Input.buttonDown = true;
				Frames(1);
				if (w[0] == "hold") Frames(Seconds(arg(2) ?? "1"));
				Input.buttonUp = true;
				Frames(1);
				break;
			case "hover":
				Point(arg(1));
				Frames(1);
				break;
			case "press":
				// A UI button press has no pointer object and sets overUI, so no raycast hits
				// during its frame; the words after the method are joined into one string
				// argument, so press INVENTORY OVERCODE 2 passes "2".
				var target = Named(arg(1));
				Input.pointer = null;
				Input.overUI = true;
				if (target == null) Console.WriteLine("no object " + arg(1));
				else if (!Engine.SendToFirst(target, arg(2), w.Length > 3 ? new object[] { string.Join(" ", w.Skip(3)) } : new object[0]))
					Console.WriteLine("no method " + arg(2) + " on " + arg(1));
				Frames(1);
				Input.overUI = false;
				break;
			case "trigger":
				var g = Named(arg(1));
				if (g == null) Console.WriteLine("no object " + arg(1));
				else Engine.Send(g, "OnTriggerEnter", new object[0]);
				Frames(1);
				break;
			case "key":
				Input.key = arg(1);
				Frames(1);
				break;
			case "focus":
				Engine.Broadcast("OnApplicationFocus", arg(1) == "true");
				Frames(1);
				break;
			case "wait":
				Frames(Seconds(arg(1) ?? "1"));
				break;
			case "show":
				Show(w.Length > 1 ? string.Join(" ", w.Skip(1)) : null);
				Frames(1);
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
	}

	/// <summary>
	/// Keeps each TEXT on one line: NOTE 2, a blank line and a sentence print as NOTE 2 |  | and
	/// then the sentence.
	/// </summary>
	static string OneLine(string s) => s.Replace("\r", "").Replace("\n", " | ");

	/// <summary>How many of the clips played the last `show` has listed.</summary>
	static int heard;

	static void Show(string name)
	{
		if (name == null)
		{
			foreach (var t in Engine.Objects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Text>()).Where(t => t != null && t.enabled))
				Console.WriteLine("TEXT " + t.name + ": " + OneLine(t.text));
			// Lists only the clips played since the previous show, then moves the mark to the end.
			if (AudioSource.played.Count > heard) Console.WriteLine("SOUNDS " + string.Join(" ", AudioSource.played.Skip(heard)));
			heard = AudioSource.played.Count;
			return;
		}
		var g = Named(name);
		if (g == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		var tr = g.transform;
		var line = "SHOW " + name + " active=" + g.activeInHierarchy.ToString().ToLowerInvariant() + " position=" + tr.position +
			" rotation=" + tr.eulerAngles + " scale=" + tr.localScale;
		if (g.GetComponent<Graphic>() is Graphic ui) line += " anchored=" + ui.rectTransform.anchoredPosition;
		if (g.GetComponent<Image>() is Image image) line += " sprite=" + image.sprite?.name;
		if (g.GetComponent<Renderer>() is Renderer r)
			line += " texture=" + r.material.mainTexture?.name + " offset=" + r.material.mainTextureOffset + (r.enabled ? "" : " hidden");
		if (g.GetComponent<Animation>() is Animation a && a.playing != null)
			line += " animation=" + a.playing + " speed=" + a[a.playing].speed + " time=" + a[a.playing].time;
		if (g.GetComponent<Text>() is Text text) line += " text=" + OneLine(text.text);
		Console.WriteLine(line);
	}
}

/*
 * Runs a scene in the headless Engine and drives it with text commands read line by line from
 * standard input, printing results to standard output. Main registers the scenes and resets the
 * engine. It then loads the scene named by the first argument, or Splash if there is none, and
 * passes each non-empty line to Run until quit, end of input or Engine.QuitRequested. Run checks
 * the command, lets a newly loaded scene run its first frame, performs the input and steps the
 * engine so the effect shows. A malformed command prints the usage text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const string Usage = "commands: wait S | tap NAME | tap X Y | key NAME | focus off|on | click TEXT | show | quit";

	public static void Main(string[] args)
	{
		Engine.Log = Console.Out;
		Scenes.Register();
		Engine.Reset();
		Engine.LoadScene(args.Length > 0 ? args[0] : "Splash");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			if (w[0] == "quit")
				break;
			// rest is everything after the first word with its inner spacing kept, so "click Play
			// Now" passes "Play Now" as one label.
			string rest = line.Trim().Substring(w[0].Length).Trim();
			// Only FormatException is caught here; any other exception thrown by a command ends
			// the program.
			try
			{
				Run(w, rest);
			}
			catch (FormatException)
			{
				Console.WriteLine(Usage);
			}
		}
	}

	/// <summary>
	/// Parses with the invariant culture, so "0.5" reads the same on every locale; text that is not
	/// a number throws FormatException, which Main turns into the usage line.
	/// </summary>
	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static void Run(string[] w, string rest)
	{
		// Every command but show needs an argument, so a bare "tap" or "wait" counts as a format
		// error.
		if (rest == "" && w[0] != "show")
			throw new FormatException();
		// As on the device, a command reaches a newly loaded scene only after its first frame.
		while (w[0] != "wait" && !Engine.SceneStarted)
			Engine.Step();
		switch (w[0])
		{
			case "wait":
				Engine.Advance(F(rest));
				break;
			case "tap":
				OTObject hit;
				// Three words with a numeric second word are read as coordinates, so "tap 10 20"
				// taps a point; anything else is an object name, so "tap Play" searches by name.
				if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
					hit = OnScreen(new Vector2(x, F(w[2]))) ? OT.Tap(new Vector2(x, F(w[2]))) : null;
				else
				{
					// Takes live objects with exactly this name that carry a visible, on-screen
					// OTObject, and picks the one with the lowest depth value; OrderBy is stable,
					// so ties go to the first in Engine.Objects.
					OTObject o = Live().Where(g => g.name == rest).Select(g => g.GetComponent<OTObject>())
						.Where(s => s != null && s.visible && OnScreen(s.position)).OrderBy(s => s.depth).FirstOrDefault();
					if (o == null)
					{
						Console.WriteLine("no " + rest);
						return;
					}
					hit = OT.Tap(o);
				}
				Console.WriteLine(hit == null ? "tapped nothing" : "tapped " + hit.name);
				// One frame runs so the tap's handlers take effect before the next command is
				// read.
				Engine.Step();
				break;
			case "key":
				if (!Enum.TryParse(rest, out KeyCode key))
					throw new FormatException();
				Engine.PressKey(key);
				Engine.Step();
				Engine.Step();
				break;
			case "focus":
				if (rest != "on" && rest != "off")
					throw new FormatException();
				Engine.Focus(rest == "on");
				Engine.Step();
				break;
			case "click":
				// Each GUI control string carries its labels after ": ", separated by '|'; for
				// example an entry ending in ": Yes|Later|Never" accepts "click Later". Only an
				// exact label match is clicked.
				if (!Engine.GuiControls.Any(c => c.Substring(c.IndexOf(": ") + 2).Split('|').Contains(rest)))
				{
					Console.WriteLine("no " + rest);
					return;
				}
				Engine.Click(rest);
				Engine.Step();
				break;
			case "show":
				Show();
				break;
			default:
				throw new FormatException();
		}
	}

	/// <summary>
	/// Coordinates are centred on the screen and the bounds are inclusive: with a width of 1280, x
	/// may range from -640 to 640.
	/// </summary>
	static bool OnScreen(Vector2 p)
	{
		return Math.Abs(p.x) <= Screen.width / 2f && Math.Abs(p.y) <= Screen.height / 2f;
	}

	/// <summary>
	/// Returns a snapshot list of active objects with no hide flags, so Show can iterate over it
	/// without being affected by changes to Engine.Objects.
	/// </summary>
	static List<GameObject> Live()
	{
		return Engine.Objects.Where(g => g.activeInHierarchy && g.hideFlags == HideFlags.None).ToList();
	}

	/// <summary>
	/// Prints one line per live sprite with its position rounded to whole units, its depth and any
	/// hidden, animation or text details. Objects without a sprite component are printed by name
	/// only when they have no parent. The current menu follows in PlayMenu, then every GUI control.
	/// </summary>
	static void Show()
	{
		foreach (GameObject g in Live())
		{
			OTObject o = g.GetComponent<OTObject>();
			if (o == null)
			{
				if (g.transform.parent == null)
					Console.WriteLine(g.name);
				continue;
			}
			string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:0}, {2:0}) depth {3}", g.name, o.position.x, o.position.y, o.depth);
			if (!o.visible)
				line += " hidden";
			if (o is OTAnimatingSprite a && !string.IsNullOrEmpty(a.animationName))
				line += " anim " + a.animationName;
			if (o is OTTextSprite t)
				line += " text \"" + (t.text ?? "").Replace("\n", "\\n") + "\"";
			Console.WriteLine(line);
		}
		if (Engine.CurrentScene == "PlayMenu")
			Console.WriteLine("menu: " + OTMenuManager.CurrentMenuName);
		foreach (string c in Engine.GuiControls)
			Console.WriteLine("gui: " + c);
	}
}

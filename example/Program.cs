using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part. It builds each level as it is loaded, feeds the taps and clicks
/// read from standard input and runs the frames, printing what the game does.
/// </summary>
public static class Program
{
	const string Usage = "usage: tap X Y | hold X Y | click X Y | wait SECONDS | win SECONDS | crash | pref KEY VALUE | load NAME | show | prefs";

	public static void Main(string[] args)
	{
		Screen.width = args.Length > 1 ? int.Parse(args[0]) : 1280;
		Screen.height = args.Length > 1 ? int.Parse(args[1]) : 720;
		Application.platform = args.Length > 2 ? Enum.Parse<RuntimePlatform>(args[2]) : RuntimePlatform.Android;
		Run("load main_menu");
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				// As in the engine, a script's exception is reported and the game goes on.
				Console.WriteLine("exception: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Carries out one command, then runs one frame (or as many as wait says).
	/// </summary>
	public static void Run(string line)
	{
		int frames;
		try
		{
			frames = Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException)
		{
			Console.WriteLine(Usage);
			return;
		}
		for (int i = 0; i < frames; i++)
		{
			BuildLevel();
			Engine.Frame(1 / 60f);
			Input.touches = new Touch[0];
			Input.mouseDown = false;
		}
		BuildLevel();
	}

	static int Command(string[] words)
	{
		switch (words[0])
		{
			case "tap":
				Input.touches = new[] { Touch(words, TouchPhase.Began) };
				Input.mouseDown = true;
				return 1;
			case "hold":
				Input.touches = new[] { Touch(words, TouchPhase.Stationary) };
				return 1;
			case "click":
				Touch(words, TouchPhase.Began);
				Input.mouseDown = true;
				return 1;
			case "wait":
				return (int)Math.Round(float.Parse(words[1]) * 60);
			case "win":
				k_LevelManagerwin win = Scenes.Find("LevelManagerWin").GetComponent<k_LevelManagerwin>();
				win.time = int.Parse(words[1]);
				win.gameObject.SetActive(true);
				return 1;
			case "crash":
				Scenes.Find("LevelManagerGameOver").SetActive(true);
				Scenes.Find("watchadstime").SendMessage("GameOver", "crash");
				return 1;
			case "pref":
				if (int.TryParse(words[2], out int number))
					PlayerPrefs.SetInt(words[1], number);
				else
					PlayerPrefs.SetString(words[1], words[2]);
				return 1;
			case "load":
				Application.LoadLevel(words[1]);
				return 1;
			case "show":
				Show();
				return 1;
			case "prefs":
				foreach (KeyValuePair<string, object> pref in PlayerPrefs.values)
					Console.WriteLine($"  {pref.Key} = {pref.Value}");
				return 1;
		}
		throw new FormatException();
	}

	static Touch Touch(string[] words, TouchPhase phase)
	{
		Vector2 point = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
		Input.mousePosition = point;
		return new Touch { position = point, phase = phase };
	}

	static void BuildLevel()
	{
		for (string level; (level = Application.levelToBuild) != null;)
		{
			Application.levelToBuild = null;
			Scenes.Load(level);
		}
	}

	// The loaded level, then each object that is on in the hierarchy with what it shows.
	static void Show()
	{
		Console.WriteLine("level: " + Application.loadedLevelName);
		foreach (GameObject o in Engine.objects.FindAll(o => o.activeInHierarchy))
		{
			string shown = "  " + o.name;
			foreach (Component c in o.components)
			{
				shown += c switch
				{
					GUITexture t => $" texture '{t.texture?.name}' inset {t.pixelInset} {(t.enabled ? "enabled" : "disabled")}",
					GUIText t => $" text '{t.text}'",
					Text t => $" text '{t.text}'",
					etrafindadon => " at " + o.transform.position,
					SmoothFollow f => $" height {f.height} distance {f.distance}",
					_ => ""
				};
			}
			Console.WriteLine(shown);
		}
	}
}

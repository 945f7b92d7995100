// The host: plays the engine's part for the game's scripts. It builds the scenes of the build settings from
// code (Scenes), runs the frames and reads the player's input as typed commands, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Run(Console.In);
	}

	/// <summary>Starts the game at build index 0 and plays the commands until the input ends or the game quits.</summary>
	public static void Run(TextReader input)
	{
		Engine.Reset();
		Application.sceneNames = Scenes.Names;
		Application.sceneBuilder = Scenes.Build;
		Engine.Load(0);
		Engine.Frame();
		for (var line = input.ReadLine(); line != null && !Application.quitting; line = input.ReadLine())
			Command(line.Trim().Split(' '));
	}

	static void Command(string[] words)
	{
		switch (words[0]) {
		case "":
			return;
		case "wait":
			for (var frames = Math.Round(Number(words) / Engine.FrameTime); frames > 0 && !Application.quitting; frames--)
				Engine.Frame();
			return;
		case "look":
			Look();
			return;
		case "turn":
			foreach (var aim in Engine.Find<ActionCam>())
				aim.transform.Rotate(0f, Number(words), 0f);
			break;
		case "slide":
			foreach (var slider in Engine.Find<UISlider>())
				slider.value = Number(words);
			break;
		default:
			var target = Engine.Find<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
			if (target == null) {
				Console.WriteLine("no such button here: " + words[0]);
				return;
			}
			Engine.Call(target, words[0]);
			break;
		}
		Engine.Frame();
	}

	static float Number(string[] words)
	{
		return float.Parse(words[1], CultureInfo.InvariantCulture);
	}

	/// <summary>Prints the scene, then each active object: its name, a panel's state, a label's text, and
	/// "off" for a disabled label, sprite, camera or filter; an empty line ends it.</summary>
	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach (var o in Engine.ActiveObjects()) {
			var line = o.name;
			var tween = o.GetComponent<UITweener>();
			if (tween != null)
				line += tween.shown ? " shown" : " hidden";
			var label = o.GetComponent<UILabel>();
			if (label != null && label.enabled)
				line += ": " + label.text;
			foreach (var part in new Behaviour[] { label, o.GetComponent<UISprite>(), o.GetComponent<Camera>(), o.GetComponent<CameraFilterPack_Broken_Screen>() })
				if (part != null && !part.enabled)
					line += " " + part.GetType().Name + " off";
			Console.WriteLine(line);
		}
		Console.WriteLine();
	}
}

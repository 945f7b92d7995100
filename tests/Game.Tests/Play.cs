using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example host's command loop as a player types it, from a new start.</summary>
static class Play
{
	public static string Run(string commands, Action setup = null)
	{
		return Run(commands.Split('\n'), setup);
	}

	/// <summary>The lines may be produced one by one, so a test can change the game's state between two commands.</summary>
	public static string Run(IEnumerable<string> commands, Action setup = null)
	{
		PlayerPrefs.DeleteAll();
		GoogleMobileAds.Instance = null;
		GambitAdsInitialization.once = false;
		HomeScript.levelToLoad = 0;
		vp_Shooter.bulletsleft = 0;
		FallDown.falldown = false;
		Advertisement.isInitialized = Advertisement.ready = false;
		Vungle.initialized = false;
		Vungle.loaded.Clear();
		Admob.Instance().interstitialReady = false;
		setup?.Invoke();
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new Lines(commands.GetEnumerator()));
		return output.ToString();
	}

	/// <summary>What each `look` printed, in order, each after what the game printed since the look before.</summary>
	public static string[] Screens(string output)
	{
		return output.Split("\n\n").Where(s => Regex.IsMatch(s, "(^|\n)scene \\d")).ToArray();
	}

	/// <summary>The line that `look` printed for the object of that name.</summary>
	public static string Line(string screen, string name)
	{
		return screen.Split('\n').FirstOrDefault(l => l == name || l.StartsWith(name + " ") || l.StartsWith(name + ":"));
	}

	public static T Find<T>()
	{
		return Engine.Find<T>().First();
	}

	class Lines : TextReader
	{
		readonly IEnumerator<string> lines;

		public Lines(IEnumerator<string> lines)
		{
			this.lines = lines;
		}

		public override string ReadLine()
		{
			return lines.MoveNext() ? lines.Current : null;
		}
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine and the game keep static state, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Each test starts on a new run: the stand-in engine reset, the game's static flags cleared.
public abstract class Run
{
	readonly StringWriter output = new StringWriter();

	protected Run()
	{
		Host.Reset();
		GameConstants.splashAdShown = false;
		GameConstants.videoAdShown = false;
		Console.SetOut(output);
	}

	/// The player's lines, each with its frame, as the start reads them; returns what they printed.
	protected string Play(params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines)
			Program.Input(line);
		return output.ToString().Substring(from);
	}

	protected string Output { get { return output.ToString(); } }

	protected static int Count(string text, string line)
	{
		return text.Split(Environment.NewLine).Count(l => l == line);
	}

	protected static string LastBanner(string text)
	{
		return text.Split(Environment.NewLine).Last(l => l.StartsWith("[AdMob] banner"));
	}

	protected static T Script<T>(string name) where T : Component
	{
		return Host.Find(name).GetComponent<T>();
	}
}

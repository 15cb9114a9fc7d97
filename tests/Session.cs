using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A fresh start of the game for each test: no saved prefs, the menu loaded.</summary>
public abstract class Session
{
	protected Session ()
	{
		PlayerPrefs.Load (null);
		Time.timeScale = 1f;
		AudioListener.pause = false;
	}

	/// <summary>Starts at "adshow" with these coins saved.</summary>
	protected static void Start (float coins = 0f)
	{
		PlayerPrefs.SetFloat ("HighScore", coins);
		Commands.Start ();
	}

	protected static bool Run (params string[] commands)
	{
		bool go = true;
		foreach (string c in commands) {
			go = Commands.Run (c);
		}
		return go;
	}

	/// <summary>From the menu into a stage and mode, as a player would choose them.</summary>
	protected static void Race (string stage, string mode, float coins = 0f)
	{
		Start (coins);
		Run ("play", "next", "nextpanal", stage, mode, "wait 5");
		Assert.Equal (stage, Application.loadedLevelName);
	}

	/// <summary>From the menu into the knockout race, keeping the mode keys already saved.</summary>
	protected static void Knockout ()
	{
		Start ();
		Run ("play", "next", "knockout", "wait 3");
		Assert.Equal ("racing", Application.loadedLevelName);
	}

	protected static GameObject Find (string name) => Engine.objects.Find (o => o.name == name);

	protected static bool Shown (string name) => Find (name).activeSelf;

	protected static string Text (string name) => Find (name).GetComponent<Text> ().text;

	protected static float Coins => PlayerPrefs.GetFloat ("HighScore", 0f);

	/// <summary>What the commands print.</summary>
	protected static string Printed (params string[] commands)
	{
		TextWriter was = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Run (commands);
		} finally {
			Console.SetOut (was);
		}
		return output.ToString ();
	}
}

using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game in the example host: runs the host's commands and keeps what they
/// print.
/// </summary>
sealed class Play
{
	readonly StringWriter output = new StringWriter();
	readonly Host host = new Host();

	public Play(params string[] commands)
	{
		Engine.Out = output;
		host.Start();
		Run(commands);
	}

	/// <summary>
	/// A fresh start with the PlayerPrefs commands run, then the scene opened.
	/// </summary>
	public static Play Open(string scene, params string[] prefs)
	{
		Play play = new Play(prefs);
		play.Run("load " + scene);
		return play;
	}

	/// <summary>
	/// Runs the commands; returns what they printed.
	/// </summary>
	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			host.Run(command);
		}
		return output.ToString().Substring(from).Replace("\r", "");
	}

	public static GameObject Get(string name)
	{
		return Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeSelf).First();
	}

	public static bool Shown(string name)
	{
		return Get(name).activeSelf;
	}

	public static T Part<T>(string name) where T : class
	{
		return Get(name).GetComponent<T>();
	}

	public static string State(string name)
	{
		return Part<Animator>(name).stateName;
	}

	public static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}

using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the example does, from a fresh start.</summary>
static class Play
{
	/// <summary>The track from the start to city mission 1's destination, past seven stars.</summary>
	public const string School = "ccrrcs";

	public static void Start()
	{
		Menu_track_script.trackIndx = 1;
		Menu_track_script.trackArray = new int[500];
		Menu_track_script.trackArrayLoad = null;
		Menu_track_script.outOfWorld = 0;
		Menu_track_script.outOfRoad = 0;
		UnityAd.instance = null;
		GameController.SHOWADCOUNT = 0;
		Game.Start();
	}

	public static void Intro()
	{
		Start();
		Game.Command("wait 101");
	}

	public static void Mission(string level, int number)
	{
		Intro();
		Game.Command(level);
		Game.Command("mission " + number);
		Game.Command("CLOSE");
	}

	public static void Lay(string pieces)
	{
		if (!Shows("button: straight")) Game.Command("track");
		foreach (char c in pieces) Game.Command(c == 's' ? "straight" : c == 'c' ? "curve" : "ramp");
	}

	public static void RunUntilResult()
	{
		for (int i = 0; i < 2000 && !Screen.Contains("] Complete") && !Screen.Contains("] Failed"); i++) Game.Step();
	}

	/// <summary>Keeps only the n stars nearest the engine; the nearest is passed by every track.</summary>
	public static void KeepStars(int n)
	{
		var engine = Find("engine").position;
		foreach (var star in GameObject.FindGameObjectsWithTag("star").OrderBy(s => Vector3.Distance(s.transform.position, engine)).Skip(n)) star.SetActive(false);
	}

	public static bool Shows(string line) { return Host.ScreenLines().Contains(line); }
	public static string Screen { get { return string.Join("\n", Host.ScreenLines()); } }
	public static List<string> Log { get { return Host.Log; } }
	public static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	public static Transform Find(string name) { var g = GameObject.Find(name); return g == null ? null : g.transform; }

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
	}
}

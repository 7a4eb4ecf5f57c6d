// The host's part of the game: the player loop's driver, the console commands, the physics that
// Track_outofroad needs, and the screen as text. Unity does all of this in the real game.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	static readonly HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

	/// <summary>A fresh game: registers the scene builders and loads the splash scene.</summary>
	public static void Start()
	{
		Host.Reset();
		contacts.Clear();
		Scenes.Register();
		Host.Load("splash");
	}

	/// <summary>One frame: the physics, then the player loop; the frame's input is cleared after.</summary>
	public static void Step()
	{
		Collide();
		Host.Frame();
		Input.axes.Clear();
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// A track piece within 0.6 of an object holding Track_outofroad touches it, once a pair.
	/// </summary>
	static void Collide()
	{
		var obstacles = Host.Active.Where(g => g.GetComponent<Track_outofroad>() != null).ToList();
		foreach (var piece in GameObject.FindGameObjectsWithTag("track"))
			foreach (var o in obstacles)
				if (Vector3.Distance(piece.transform.position, o.transform.position) < 0.6f && contacts.Add((o, piece)))
					o.SendMessage("OnCollisionEnter", new Collision(piece));
	}

	public static void Run(int frames)
	{
		for (int i = 0; i < frames; i++) Step();
	}

	/// <summary>Clicks a uGUI button by name, or queues a click on a GUI control's text; then a frame.</summary>
	public static void Click(string name)
	{
		var button = Host.Active.Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.name == name);
		if (button == null) Host.QueueClick(name);
		else if (button.interactable)
		{
			try { button.onClick.Invoke(); }
			catch (Exception e) { Host.Write("exception: " + e.GetType().Name + ": " + e.Message); }
		}
		Step();
	}

	/// <summary>Runs one console command; a scene that loads during it gets its first frame too.</summary>
	public static void Command(string line)
	{
		string scene = Host.CurrentScene;
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool numbers = w.Length >= 2 && float.TryParse(w[1], out a) && (w.Length == 2 || float.TryParse(w[2], out b));
		if (w.Length == 2 && w[0] == "wait" && numbers) Run((int)a);
		else if (w.Length == 3 && w[0] == "mouse" && numbers)
		{
			Input.axes["Mouse X"] = a;
			Input.axes["Mouse Y"] = b;
			Step();
		}
		else if (w.Length == 3 && w[0] == "drag" && numbers)
		{
			Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(640, 360), deltaPosition = new Vector2(a, b) } };
			Step();
		}
		else if (w.Length == 2 && w[0] == "pinch" && numbers) Pinch(a);
		else Click(line.Trim());
		if (Host.CurrentScene != scene) Step();
	}

	/// <summary>Two fingers land 200 px apart, then move 1 px apart or together a frame until |d|.</summary>
	static void Pinch(float d)
	{
		float gap = 200;
		Input.touches = Fingers(TouchPhase.Began, gap);
		Step();
		for (int i = 0; i < (int)Math.Abs(d); i++)
		{
			gap += Math.Sign(d);
			Input.touches = Fingers(TouchPhase.Moved, gap);
			Step();
		}
	}

	static Touch[] Fingers(TouchPhase phase, float gap)
	{
		return new[] {
			new Touch { phase = phase, position = new Vector2(640 - gap / 2, 360) },
			new Touch { phase = phase, position = new Vector2(640 + gap / 2, 360) } };
	}

	/// <summary>What the stand-ins wrote since the last call, then the screen.</summary>
	public static string Output()
	{
		var lines = new List<string>(Host.Log);
		Host.Log.Clear();
		lines.Add("--- screen (" + Host.CurrentScene + ") ---");
		lines.AddRange(Host.ScreenLines().Select(l => "  " + l));
		return string.Join(Environment.NewLine, lines);
	}
}

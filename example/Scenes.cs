// The scenes, which Unity would load from its scene files: each builder makes the objects and
// sets the public fields that the scripts read. Textures, sprites, fonts and clips are blank
// placeholders that carry only a name.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each method is a builder that Host.LoadPending calls after destroying the old scene's root
/// objects that were not kept. Scripts' Awake and Start run only on the next Host.Frame, so every
/// field set here after AddComponent is in place before they run.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.Scenes["splash"] = () => new GameObject("intro_torvono").AddComponent<intro_torvono>();
		Host.Scenes["intro"] = Intro;
		Host.Scenes["options"] = Options;
		Host.Scenes["select_level"] = SelectLevel;
		Host.Scenes["select_train"] = SelectTrain;
		// Both mission lists share one builder, and the four levels below all share Play, so only
		// Host.CurrentScene tells them apart.
		Host.Scenes["city_levels"] = Missions;
		Host.Scenes["zoo_levels"] = Missions;
		foreach (string level in new[] { "city", "zoo", "farm", "cardboard" }) Host.Scenes[level] = Play;
	}

	/// <summary>
	/// GameObject has no parameterless constructor, so the new() constraint limits this to assets,
	/// which are never in Host.Active.
	/// </summary>
	static T Named<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

	static T[] All<T>(params string[] names) where T : UnityEngine.Object, new()
	{
		return Array.ConvertAll(names, Named<T>);
	}

	/// <summary>
	/// The parent is set while the new object still sits at the origin, so the localPosition that
	/// follows is relative to the parent: x, y and z are world coordinates only when parent is
	/// null. SetParent keeps the world rotation, which leaves a child's local rotation as the
	/// inverse of its parent's.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, Transform parent = null)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>A placeholder clip, one second long.</summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name, length = 1 }; }

	static Font[] Fonts() { return All<Font>("small font", "medium font", "large font"); }

	static void Sound()
	{
		var g = new GameObject("SoundController");
		var s = g.AddComponent<SoundController>();
		s.this_audioSrc = g.AddComponent<AudioSource>();
		s.backgroundSound = Clip("background music");
		s.clickSound = Clip("click");
		s.trainPlaySound = Clip("train music");
		s.starCollectSound = Clip("star chime");
		s.gamefailSound = Clip("fail music");
		s.gameoverSound = Clip("game over music");
	}

	/// <summary>
	/// With interactable false, Game.Click skips the listener but still runs a frame; the mission
	/// buttons start this way.
	/// </summary>
	static Button UIButton(string name, Action onClick, bool interactable = true)
	{
		var b = new GameObject(name).AddComponent<Button>();
		b.interactable = interactable;
		b.onClick.AddListener(onClick);
		return b;
	}

	static GUITexture Image(string name) { return new GameObject(name).AddComponent<GUITexture>(); }

	static void Intro()
	{
		new GameObject("GameController").AddComponent<GameController>();
		new GameObject("GPGManager").AddComponent<GPGManager>().StarLeaderboardID = "stars";
		var ui = new GameObject("PlayUIController").AddComponent<PlayUIController>();
		ui.starText = new GameObject("stars total").AddComponent<Text>();
		ui.starText.text = "0";
		ui.msgText = new GameObject("message").AddComponent<Text>();
		Sound();
		var ad = new GameObject("UnityAd").AddComponent<UnityAd>();
		ad.gameIdAndroid = "android-game";
		ad.gameIdIOS = "ios-game";
		new GameObject("Music_Effect").AddComponent<Music_Effect>();
		new GameObject("Sound_Effect").AddComponent<Sound_Effect>();
		UIButton("city", () => ui.ChangeScene("city_levels"));
		UIButton("zoo", () => ui.ChangeScene("zoo_levels"));
		UIButton("free play", () => ui.ChangeScene("select_level"));
		UIButton("options", () => ui.ChangeScene("options"));
		UIButton("leaderboard", ui.ShowStarLeaderBoard);
	}

	static void Options()
	{
		var m = new GameObject("Options_Menu").AddComponent<Options_Menu>();
		m.menuText = new[] { "ON", "OFF" };
		m.hoverSound = Clip("hover");
		m.menuBox = Image("menu box");
		m.toyTrain = Image("toy train");
		m.options = Image("options title");
		m.menuSkin = Named<GUISkin>("menu skin");
		m.menuSkin2 = Named<GUISkin>("wide menu skin");
		var f = Fonts();
		m.font1 = f[0]; m.font2 = f[1]; m.font3 = f[2];
		Sound();
	}

	static void SelectLevel()
	{
		var m = new GameObject("Select_Level_Menu").AddComponent<Select_Level_Menu>();
		m.menuImages = All<Texture>("previous", "next", "back", "select");
		m.levelImages = Array.ConvertAll(new[] { "city level", "zoo level", "farm level", "cardboard level" }, Image);
		m.selectLevel = Image("select level title");
		m.hoverSound = Clip("hover");
		m.menuSkin = Named<GUISkin>("menu skin");
		m.menuSkin2 = Named<GUISkin>("wide menu skin");
		Sound();
	}

	static void SelectTrain()
	{
		var m = new GameObject("Select_Train_Menu").AddComponent<Select_Train_Menu>();
		m.menuImages = All<Texture>("previous", "next", "back", "play");
		m.levelImages = Array.ConvertAll(new[] { "train 1", "train 2", "train 3" }, Image);
		m.selectTrain = Image("select train title");
		m.loading = new GameObject("loading").AddComponent<GUIText>();
		m.loading.text = "Loading...";
		m.hoverSound = Clip("hover");
		m.menuSkin = Named<GUISkin>("menu skin");
		m.menuSkin2 = Named<GUISkin>("wide menu skin");
		Sound();
	}

	static void Missions()
	{
		var m = new GameObject("Select_Mission_Menu").AddComponent<Select_Mission_Menu>();
		m.soundImage = new GameObject("sound image").AddComponent<UnityEngine.UI.Image>();
		m.soundSprites = All<Sprite>("sound on", "sound off");
		m.missionButtons = new Button[10];
		for (int i = 0; i < 10; i++)
		{
			int n = i + 1;
			// n is a fresh copy on each pass, so "mission 3" calls PlayCityMission(3); capturing i
			// would give every listener 10, its value after the loop.
			m.missionButtons[i] = UIButton("mission " + n, () => m.PlayCityMission(n), false);
		}
		UIButton("sound", m.SoundOnOff);
		UIButton("main menu", m.BackMainMenu);
		Sound();
	}

	/// <summary>A track piece: tag track, its Z axis up, its TrackPoints at these places along its X axis.</summary>
	static GameObject Piece(string name, params float[] points)
	{
		// The tag puts the piece among FindGameObjectsWithTag("track"), which Game.Collide checks
		// against obstacles.
		var g = new GameObject(name) { tag = "track" };
		g.AddComponent<Renderer>();
		// The rotation comes before the points are added, so their (x, 0, Height) is read in the
		// rotated frame: the start piece's point lands near (0.7, 0.0189, 0.127), level with the
		// engine.
		g.transform.rotation = Quaternion.Euler(-90, 0, 0);
		foreach (float x in points) Obj("point", x, 0, Height, g.transform);
		return g;
	}

	/// <summary>The TrackPoints sit at the engine's height, so the train and its cars reach them.</summary>
	const float Height = 0.01891765f;

	static GameObject Prefab(string name, params float[] points)
	{
		var g = Piece(name, points);
		// Out of Host.objects, the piece and its points are neither found by tag nor collided;
		// Object.Instantiate's copies join the scene through the GameObject constructor.
		Host.MakePrefab(g);
		return g;
	}

	static void Play()
	{
		Sound();
		var menu = new GameObject("track menu").AddComponent<Menu_track_script>();
		var skin = Named<GUISkin>("menu skin");
		var f = Fonts();
		// The walls, around every mission's destination.
		Obj("wall_r", 24.55f, 0, 0);
		Obj("wall_l", -6, 0, 0);
		Obj("wall_t", 10, 0, 13);
		Obj("wall_b", 10, 0, -10);

		var start = Piece("train_track1", 0);
		start.transform.position = new Vector3(0.7f, 0, 0.1266162f);
		start.transform.GetChild(0).name = "TrackPoint1";
		start.transform.GetChild(0).tag = "pathPoint";

		var engine = Obj("engine", 0.08318578f, 0.01891765f, 0.1266162f);
		// The four components are equal, so once the rotation setter normalizes them this is a
		// quarter turn about Y, as for both cars.
		engine.transform.rotation = new Quaternion(0, 90, 0, 90);
		var bogy1 = Obj("bogy1", -0.7452228f, 0.01254296f, 0.1266162f);
		bogy1.transform.rotation = new Quaternion(0, 90, 0, 90);
		var bogy2 = Obj("bogy2", -1.398751f, 0.01534823f, 0.1266162f);
		bogy2.transform.rotation = new Quaternion(0, 90, 0, 90);
		var destination = Obj("destination", 7.2f, 0.8f, 0.1266162f);

		var mainCam = Obj("main camera", 6, 9, -7);
		// Camera.main looks for this tag, so this camera, not the train camera, is the main one.
		mainCam.tag = "MainCamera";
		mainCam.transform.rotation = Quaternion.Euler(50, 0, 0);
		mainCam.AddComponent<Camera>();
		mainCam.AddComponent<camera_controller>();
		var trainCam = Obj("train camera", 0, 0.6f, -1.2f, engine.transform);
		// Obj left the local rotation as the inverse of the engine's; identity makes the camera
		// face the engine's way and turn with it.
		trainCam.transform.localRotation = Quaternion.identity;
		trainCam.AddComponent<Camera>();
		trainCam.AddComponent<MouseLook>();
		Obj("Camera_f", 0, 0, 0).AddComponent<AudioSource>().clip = Clip("horn sound");
		foreach (string part in new[] { "Plane_rg", "Plane_lf", "atrain0", "atrain1", "atrain2" }) Obj(part, 0, 0, 0, engine.transform);

		// Stars, at y 0.54, every 2 units over the area inside the walls.
		for (int x = -5; x < 24; x += 2)
			for (int z = -9; z < 12; z += 2) Obj("star", x, 0.54f, z).tag = "star";
		// Game.Collide sends this obstacle OnCollisionEnter once for each track piece placed
		// within 0.6 of it; the start piece is about 3.2 away.
		Obj("obstacle", 3.6f, 0, -1.2f).AddComponent<Track_outofroad>();

		var train = engine.AddComponent<trainPath>();
		train.moveSpeed = 1.2f;
		train.rotationSpeed = 9f;
		train.starSound = Clip("star chime");
		train.mainCam = mainCam.GetComponent<Camera>();
		train.trainCam = trainCam.GetComponent<Camera>();
		train.destination = destination;
		train.trackMenu = menu.gameObject;
		train.bogy1 = bogy1;
		train.bogy2 = bogy2;
		train.menuSkin = skin;
		train.menuSkin2 = skin;
		train.font1 = f[0]; train.font2 = f[1]; train.font3 = f[2];
		train.starTexture = Named<Texture>("star");
		train.menuImage = All<Texture>("play", "camera", "horn", "unused 3", "unused 4", "pause", "reset");

		menu.cam = mainCam.GetComponent<Camera>();
		menu.train = engine;
		menu.toolbarImages = All<Texture>("track", "straight", "curve", "ramp");
		menu.lastTrack = start;
		// The straight prefab has one point at its centre; the curve and the ramp each have two,
		// 0.4 to either side.
		menu.track1 = Prefab("straight track", 0);
		menu.track2 = Prefab("curve track", -0.4f, 0.4f);
		menu.track3 = Prefab("ramp track", -0.4f, 0.4f);
		menu.menuSkin = skin;
		menu.menuSkin2 = skin;
		menu.font1 = f[0]; menu.font2 = f[1]; menu.font3 = f[2];
		menu.menuImage = All<Texture>("undo", "mission", "exit");
	}
}

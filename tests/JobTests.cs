using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, played through the example's scenes.</summary>
public class JobTests
{
	[Fact]
	public void SplashLoadsTheMainMenuAfter101Frames()
	{
		Play.Start();
		// Frames 1 to 100 stay on the splash and the scene changes only on the 101st step, which
		// is why Play.Intro waits 101.
		Game.Run(100);
		Assert.Equal("splash", Host.CurrentScene);
		Game.Step();
		Assert.Equal("intro", Host.CurrentScene);
	}

	[Fact]
	public void MainMenuShowsAndReportsTheStarsTotalAndStoresTheLevel()
	{
		Play.Start();
		// The stars total is set before the menu appears, so the menu both displays 12 and reports
		// it to the stars leaderboard.
		PlayerPrefs.SetInt("PPSTAR", 12);
		Game.Command("wait 101");
		Assert.True(Play.Shows("text: 12"));
		Assert.Contains("Play Games: score 12 reported to stars", Play.Log);
		Game.Command("leaderboard");
		Assert.Contains("Play Games: leaderboard stars, best 12", Play.Log);
		// Choosing a level stores its index in lvl_name: zoo gives 1, and going back through the
		// main menu to city gives 0.
		Game.Command("zoo");
		Assert.Equal(1, Play.Pref("lvl_name"));
		Game.Command("main menu");
		Game.Command("city");
		Assert.Equal(0, Play.Pref("lvl_name"));
	}

	[Fact]
	public void OptionsToggleMusicAndSoundAndSaveThem()
	{
		Play.Intro();
		Game.Command("options");
		// A music or sound pref of 1 means off: clicking the ON label stores 1 and the label turns
		// to OFF, and clicking OFF stores 0.
		Game.Command("MUSIC : ON");
		Assert.Equal(1, Play.Pref("music"));
		Assert.True(Play.Shows("button: MUSIC : OFF"));
		Game.Command("SOUND : ON");
		Assert.Equal(1, Play.Pref("sound"));
		Game.Command("SOUND : OFF");
		Assert.Equal(0, Play.Pref("sound"));
		Game.Command("BACK");
		Assert.Equal("intro", Host.CurrentScene);
	}

	[Fact]
	public void LevelCarouselWrapsBothWaysAndSavesTheLevel()
	{
		Play.Intro();
		Game.Command("free play");
		// Previous from the first level wraps to the last, index 3, and next from there wraps back
		// to 0; only the chosen level's image is on screen.
		Game.Command("previous");
		Assert.Equal(3, Play.Pref("level"));
		Assert.True(Play.Shows("image: cardboard level"));
		Assert.False(Play.Shows("image: city level"));
		Game.Command("next");
		Assert.Equal(0, Play.Pref("level"));
		Assert.True(Play.Shows("image: city level"));
	}

	/// <summary>
	/// The four indices follow the carousel's level order, and play must load the scene of the same
	/// name for each.
	/// </summary>
	[Theory]
	[InlineData(0, "city")]
	[InlineData(1, "zoo")]
	[InlineData(2, "farm")]
	[InlineData(3, "cardboard")]
	public void TrainCarouselSavesTheTrainAndPlayLoadsTheChosenLevel(int level, string scene)
	{
		Play.Intro();
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("game_mode", 1);
		Game.Command("free play");
		Game.Command("select");
		// Previous from train 0 wraps to index 2, whose image is named train 3, and next from
		// there wraps back to 0.
		Game.Command("previous");
		Assert.Equal(2, Play.Pref("train"));
		Assert.True(Play.Shows("image: train 3"));
		Game.Command("next");
		Assert.Equal(0, Play.Pref("train"));
		Game.Command("play");
		// Pressing play clears game_mode back to 0 as the level scene loads.
		Assert.Equal(0, Play.Pref("game_mode"));
		Assert.Equal(scene, Host.CurrentScene);
	}

	[Fact]
	public void MissionListUnlocksTheSavedProgressAndPlaySavesTheMission()
	{
		Play.Intro();
		Game.Command("city");
		// With no progress set beforehand, opening the city list stores 1, so mission 1 is open
		// and mission 2 is shown locked.
		Assert.Equal(1, Play.Pref("city_miss"));
		Assert.True(Play.Shows("button: mission 1"));
		Assert.True(Play.Shows("button: mission 2 (locked)"));
		Game.Command("main menu");
		// Progress is read each time the list opens: 3 opens missions up to 3 and shows 4 locked.
		PlayerPrefs.SetInt("city_miss", 3);
		Game.Command("city");
		Assert.True(Play.Shows("button: mission 3"));
		Assert.True(Play.Shows("button: mission 4 (locked)"));
		Game.Command("main menu");
		// A progress of 12 still shows mission 10 as a button; picking mission 3 stores it as the
		// mission to play and must log no exception.
		PlayerPrefs.SetInt("city_miss", 12);
		Game.Command("city");
		Assert.True(Play.Shows("button: mission 10"));
		Game.Command("mission 3");
		Assert.Equal(3, Play.Pref("city_miss_no"));
		Assert.Equal("city", Host.CurrentScene);
		Assert.DoesNotContain(Play.Log, l => l.StartsWith("exception"));
	}

	[Fact]
	public void TrackPiecesAreNamedTaggedAndNumberedAndUndoGivesThemBack()
	{
		// Straights carry one TrackPoint and curves and ramps two each, numbered on from
		// TrackPoint1; the first laid piece is train_track2, so s then c then r gives points 2,
		// 3-4 and 5-6.
		Play.Mission("city", 1);
		Play.Lay("s");
		// With only one piece laid no undo button is shown.
		Assert.False(Play.Shows("button: undo"));
		Play.Lay("cr");
		var pieces = new[] { ("train_track2", new[] { 2 }), ("train_track3", new[] { 3, 4 }), ("train_track4", new[] { 5, 6 }) };
		foreach (var (name, points) in pieces)
		{
			var piece = Play.Find(name);
			Assert.Equal("track", piece.tag);
			for (int i = 0; i < points.Length; i++)
			{
				Assert.Equal("TrackPoint" + points[i], piece.GetChild(i).name);
				Assert.Equal("pathPoint", piece.GetChild(i).tag);
			}
		}
		// Undo removes the last piece together with its points, and the next piece laid reuses
		// both its name and TrackPoint5.
		Game.Command("undo");
		Assert.Null(Play.Find("train_track4"));
		Assert.Null(Play.Find("TrackPoint5"));
		Play.Lay("s");
		Assert.Equal("TrackPoint5", Play.Find("train_track4").GetChild(0).name);
		Vector3 afterUndo = Play.Find("train_track4").position;

		// Building s, c, s from a fresh mission must put train_track4 where s, c, undo, s did, so
		// undo also restores the end the next piece attaches to.
		Play.Mission("city", 1);
		Play.Lay("scs");
		Play.Near(Play.Find("train_track4").position, afterUndo);
	}

	[Fact]
	public void SavedLayoutLandsWhereBuildingItByHandDoesAfterEachPairOfTypes()
	{
		// Each of the nine pairs (type before, type laid) comes once, the start piece counting as
		// a straight.
		string pieces = "sccrrsrcs";
		Play.Mission("city", 1);
		Play.Lay(pieces);
		var built = Enumerable.Range(2, 9).Select(i => Play.Find("train_track" + i)).Select(t => (t.position, t.forward)).ToList();

		Play.Intro();
		PlayerPrefs.SetInt("game_mode", 1);
		// The loaded codes are checked only through the pieces they produce: each of the nine must
		// match the hand-built position and facing within 1e-3.
		Menu_track_script.trackArrayLoad = new[] { 0, 1, 2, 0, 2, 3, 3, 1, 3, 2, 1 };
		Game.Command("city");
		Game.Command("mission 1");
		// trackIndx counts the pieces including the start: 1 + 9 loaded = 10.
		Assert.Equal(10, Menu_track_script.trackIndx);
		for (int i = 0; i < 9; i++)
		{
			var loaded = Play.Find("train_track" + (i + 2));
			Play.Near(built[i].position, loaded.position);
			Play.Near(built[i].forward, loaded.forward);
		}
		// Points add up to 1 for the start, 1 for each of the three straights and 2 for each of
		// the six curves and ramps: 1 + 3 + 12 = 16.
		Assert.NotNull(Play.Find("TrackPoint16"));
	}

	[Fact]
	public void PieceOutOfBoundaryIsFlaggedRedAndRemovedByItsButton()
	{
		Play.Mission("city", 1);
		// The 20th straight stops 0.25 short of wall_r: within 0.3 counts as out.
		Play.Lay(new string('s', 20));
		// One frame has to run before the boundary check shows its button.
		Game.Step();
		Assert.True(Play.Shows("button: TRACK OUT OF BOUNDARY"));
		Assert.Equal(255, Play.Find("train_track21").GetComponent<Renderer>().material.color.r);
		Assert.False(Play.Shows("button: straight"));
		Assert.False(Play.Shows("button: play"));
		Game.Command("TRACK OUT OF BOUNDARY");
		Assert.Null(Play.Find("train_track21"));
		// Removing train_track21 leaves the start and 19 straights, so trackIndx drops from 21 to
		// 20 and the piece and play buttons return on the next frame.
		Assert.Equal(20, Menu_track_script.trackIndx);
		Game.Step();
		Assert.True(Play.Shows("button: straight"));
		Assert.True(Play.Shows("button: play"));
	}

	[Fact]
	public void PieceOnTheObstacleIsFlaggedOutOfRoadAndRemovedByItsButton()
	{
		Play.Mission("city", 1);
		Play.Lay("rr");
		Game.Step();
		// The second ramp, train_track3, lands on the obstacle; its first point is TrackPoint4
		// because the start and the first ramp hold points 1 to 3.
		Assert.Equal(1, Menu_track_script.outOfRoad);
		Assert.Contains("log: Something collied.", Play.Log);
		Assert.Equal(255, Play.Find("train_track3").GetComponent<Renderer>().material.color.r);
		Assert.True(Play.Shows("button: TRACK OUT OF ROAD"));
		Assert.False(Play.Shows("button: play"));
		// The button removes the piece and its points and clears outOfRoad back to 0.
		Game.Command("TRACK OUT OF ROAD");
		Assert.Null(Play.Find("train_track3"));
		Assert.Null(Play.Find("TrackPoint4"));
		Assert.Equal(0, Menu_track_script.outOfRoad);
	}

	[Fact]
	public void TrainFollowsThePointsCollectsAStarAndPauses()
	{
		Play.Mission("city", 1);
		Play.Lay(Play.School);
		// School gives 12 points, 1 + 2 * 5 + 1, and the first ten are checked; nearest keeps for
		// each the closest the engine came over every stepped frame, which must fall under 0.2.
		var points = Enumerable.Range(1, 10).Select(i => Play.Find("TrackPoint" + i).position).ToArray();
		Game.Command("play");
		Assert.Null(Play.Find("track menu"));
		Assert.NotNull(Play.Find("train camera"));
		var engine = Play.Find("engine");
		var nearest = points.Select(p => float.MaxValue).ToArray();
		void Run(int frames)
		{
			for (int f = 0; f < frames; f++)
			{
				Game.Step();
				for (int i = 0; i < points.Length; i++) nearest[i] = System.Math.Min(nearest[i], Vector3.Distance(points[i], engine.position));
			}
		}
		Run(60);
		// Pause freezes the engine exactly: 30 more frames leave its position equal to the stopped
		// one.
		Game.Command("pause");
		Vector3 stopped = engine.position;
		Run(30);
		Assert.Equal(stopped, engine.position);
		Game.Command("play");
		Run(600);
		Assert.All(nearest, d => Assert.True(d < 0.2f, "passed a point at " + d));
		// A taken star sits at y -2.2, while reset puts stars back at 0.54; the seven counted
		// match School's seven stars.
		Assert.Contains(GameObject.FindGameObjectsWithTag("star"), s => s.transform.position.y == -2.2f);
		Assert.Equal(7, Play.Pref("star_point"));
	}

	[Theory]
	[InlineData(Play.School, 1, "Mission [1] Complete", "!! Congratulation !! / New mission unlocked.", "PLAY NEXT")]
	[InlineData(Play.School, 0, "Mission [1] Failed", "✓- Go to the School. / X- Collect minimum [1] Star.", "TRY AGAIN")]
	[InlineData("sss", 1, "Mission [1] Failed", "X- Go to the School. / ✓- Collect minimum [1] Star.", "TRY AGAIN")]
	[InlineData("sss", 0, "Mission [1] Failed", "X- Go to the School. / X- Collect minimum [1] Star.", "TRY AGAIN")]
	public void ResultsGiveTheirTitleAndText(string track, int stars, string title, string text, string button)
	{
		Play.Mission("city", 1);
		Play.KeepStars(stars);
		Play.Lay(track);
		Game.Command("play");
		Play.RunUntilResult();
		Assert.True(Play.Shows("window: " + title), Play.Screen);
		Assert.True(Play.Shows("box: " + text), Play.Screen);
		Assert.True(Play.Shows("button: " + button));
	}

	/// <summary>
	/// This run's stars are added to PPSTAR and the level's progress goes from 1 to 2 before its
	/// mission list loads.
	/// </summary>
	[Theory]
	[InlineData("city", Play.School, 7)]
	[InlineData("zoo", Play.School + "r", 19)]
	public void PlayNextAddsTheStarsUnlocksTheNextMissionAndSendsEvents(string level, string track, int total)
	{
		Play.Mission(level, 1);
		Play.Lay(track);
		Game.Command("play");
		Play.RunUntilResult();
		Game.Command("PLAY NEXT");
		Assert.Equal(total, Play.Pref("PPSTAR"));
		Assert.Equal(2, Play.Pref(level + "_miss"));
		Assert.Equal(level + "_levels", Host.CurrentScene);
		Assert.True(Play.Shows("button: mission 2"));
		Assert.Contains("Analytics: GameOver {Gameover: success}", Play.Log);
		Assert.Contains("Unity Ads: ad shown", Play.Log);
	}

	[Fact]
	public void TryAgainThenResetPutsEverythingBackAndShowsTheInterstitial()
	{
		Play.Mission("city", 1);
		Play.Lay("sss");
		Game.Command("play");
		Play.RunUntilResult();
		// TRY AGAIN closes the result, but the fail interstitial is shown only on reset.
		Game.Command("TRY AGAIN");
		Assert.False(Play.Shows("window: Mission [1] Failed"));
		Assert.DoesNotContain("AdMob: interstitial mission-fail-interstitial shown", Play.Log);
		Game.Command("reset");
		// Reset returns the engine and wagons to fixed start positions, every star to y 0.54 and
		// star_point to 0, and the menu camera replaces the train camera.
		Play.Near(new Vector3(0.08318578f, 0.01891765f, 0.1266162f), Play.Find("engine").position);
		Play.Near(new Vector3(-0.7452228f, 0.01254296f, 0.1266162f), Play.Find("bogy1").position);
		Play.Near(Vector3.right, Play.Find("bogy2").forward);
		Assert.All(GameObject.FindGameObjectsWithTag("star"), s => Assert.Equal(0.54f, s.transform.position.y));
		Assert.Equal(0, Play.Pref("star_point"));
		Assert.NotNull(Play.Find("track menu"));
		Assert.NotNull(Play.Find("main camera"));
		Assert.Null(Play.Find("train camera"));
		Assert.Contains("AdMob: interstitial mission-fail-interstitial shown", Play.Log);
		Assert.Contains("Analytics: GameOver {Gameover: fail}", Play.Log);
		Game.Command("play");
		Play.RunUntilResult();
		Assert.True(Play.Shows("window: Mission [1] Failed"));
		// star_point is 5 after the replay, counted up from the 0 that reset left.
		Assert.Equal(5, Play.Pref("star_point"));
	}

	[Fact]
	public void SoundOnAndOffAreSavedAndOffSilencesTheGame()
	{
		Play.Intro();
		Game.Command("city");
		// A sound pref of 1 is off: the speaker image shows sound off and the controller stops,
		// while 0 restarts the looping music as the latest log line.
		Game.Command("sound");
		Assert.Equal(1, Play.Pref("sound"));
		Assert.Equal("sound off", GameObject.Find("sound image").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.Contains("audio: SoundController stopped", Play.Log);
		Game.Command("sound");
		Assert.Equal(0, Play.Pref("sound"));
		Assert.Equal("audio: background music started on SoundController (loop)", Play.Log.Last());
		// The third press turns sound off again; with the log cleared, a whole mission including
		// the horn must log no audio line.
		Game.Command("sound");
		Host.Log.Clear();
		Game.Command("mission 1");
		Game.Command("CLOSE");
		Play.Lay(Play.School);
		Game.Command("play");
		Play.RunUntilResult();
		Game.Command("horn");
		Assert.True(Play.Shows("window: Mission [1] Complete"));
		Assert.DoesNotContain(Play.Log, l => l.StartsWith("audio"));
	}

	[Fact]
	public void DragPansAndPinchZoomsWithinItsBounds()
	{
		Play.Mission("city", 1);
		var cam = Play.Find("main camera");
		Vector3 start = cam.position;
		// A drag of 5 -3 must move the camera by (-0.15, 0.15, 0) in its own axes, hence the
		// rotation applied to the offset.
		Game.Command("drag 5 -3");
		Play.Near(start + cam.rotation * new Vector3(-0.15f, 0.15f, 0), cam.position);
		var camera = cam.GetComponent<Camera>();
		// The later pinches overshoot, so 10 and 100 stand as the field of view's lower and upper
		// limits.
		Game.Command("pinch 20");
		Assert.Equal(40, camera.fieldOfView);
		Game.Command("pinch 100");
		Assert.Equal(10, camera.fieldOfView);
		Game.Command("pinch -200");
		Assert.Equal(100, camera.fieldOfView);
	}

	[Fact]
	public void MouseLookTurnsTheTrainCameraAndClampsItsPitch()
	{
		Play.Mission("city", 1);
		Play.Lay("ss");
		Game.Command("play");
		var cam = Play.Find("train camera");
		Game.Command("mouse 2 10");
		// 300 is a pitch of -60 in the 0 to 360 range that eulerAngles gives; the last argument is
		// the number of decimals the comparison uses.
		Assert.Equal(30, cam.localEulerAngles.y, 2);
		Assert.Equal(300, cam.localEulerAngles.x, 2);
		Game.Command("mouse 0 -5");
		Assert.Equal(15, cam.localEulerAngles.x, 2);
	}

	[Fact]
	public void UnityAdKeepsOneCopyAndShowsPlainAndRewardedAds()
	{
		Play.Intro();
		Game.Command("options");
		Game.Command("BACK");
		// Leaving options reloads the intro, yet only one UnityAd object stays active.
		Assert.Single(Host.Active, g => g.name == "UnityAd");
		GameController.SHOWADCOUNT = 3;
		UnityAd.instance.ShowAd();
		// ShowAd sets the counter back to 0 besides logging the ad and its analytics event.
		Assert.Equal(0, GameController.SHOWADCOUNT);
		Assert.Contains("Unity Ads: ad shown", Play.Log);
		Assert.Contains("Analytics: ShowingdAd {AdType: Unity}", Play.Log);
		Assert.True(UnityAd.instance.IsRewardedAdAvailable());
		UnityAd.instance.ShowRewardedAd();
		Assert.Contains("Unity Ads: rewardedVideo ad shown", Play.Log);
		Assert.Contains("log: The ad was successfully shown.", Play.Log);
	}

	[Fact]
	public void AdsControllerShowsAndHidesTheBannerAndShowsALoadedInterstitialOnce()
	{
		Play.Intro();
		Game.Command("city");
		Assert.Contains("AdMob: banner mission-list-banner shown", Play.Log);
		// Starting a mission hides the list's banner and loads the fail interstitial.
		Game.Command("mission 1");
		Assert.Contains("AdMob: banner mission-list-banner hidden", Play.Log);
		Assert.Contains("AdMob: interstitial mission-fail-interstitial loaded", Play.Log);
		AdsController.ShowIntAds();
		// Two calls in a row show the interstitial, and send its analytics event, only once.
		AdsController.ShowIntAds();
		Assert.Single(Play.Log, "AdMob: interstitial mission-fail-interstitial shown");
		Assert.Single(Play.Log, "Analytics: ShowingdAd {AdType: Admob}");
	}

	[Theory]
	[InlineData("city", "the Workshop", "PlayLevel {LevelName: city}", "CityMissionNo {Mission: 4}")]
	[InlineData("zoo", "see Fox", "PlayLevel {LevelName: zoo}", "ZooMissionNo {Mission: 4}")]
	public void MissionStartShowsItsObjectivesBesideTheToolbarAndExitSendsTheEvents(string level, string target, string play, string mission)
	{
		// Each level's mission 4 names its own target, and the objectives box must be on screen
		// together with the track buttons.
		Play.Intro();
		PlayerPrefs.SetInt(level + "_miss", 4);
		Game.Command(level);
		Game.Command("mission 4");
		Game.Command("track");
		Assert.True(Play.Shows("box: - Go to " + target + ". / - Collect minimum [4] Stars."));
		Assert.True(Play.Shows("button: straight"));
		Assert.Contains("Analytics: " + play, Play.Log);
		Assert.Contains("Analytics: " + mission, Play.Log);
		// Exit sends GameOver exit and returns to the level's mission list.
		Game.Command("exit");
		Assert.Contains("Analytics: GameOver {Gameover: exit}", Play.Log);
		Assert.Equal(level + "_levels", Host.CurrentScene);
	}
}

/*
 * Checks the rules the job tests rest on: when the train stops or keeps running after a result,
 * that three camera presses bring the train camera back to its first view, that replaying an
 * earlier mission leaves saved progress alone, and that a star counts once while a result reached
 * at the destination stays after 300 more frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>
	/// Only the closed loop of eight curves moves the engine more than 0.1 in the 30 frames after
	/// its result.
	/// </summary>
	[Theory]
	[InlineData("cccccccc", "Failed", true)]
	[InlineData("sss", "Failed", false)]
	[InlineData("scrccccccrr", "Complete", false)]
	public void OnlyAClosedLoopThatMissesTheDestinationKeepsTheTrainRunning(string track, string result, bool keepsRunning)
	{
		Play.Mission("city", 1);
		Play.Lay(track);
		Game.Command("play");
		Play.RunUntilResult();
		Assert.True(Play.Shows("window: Mission [1] " + result));
		var engine = Play.Find("engine");
		Vector3 atResult = engine.position;
		Game.Run(30);
		Assert.Equal(keepsRunning, Vector3.Distance(atResult, engine.position) > 0.1f);
	}

	[Fact]
	public void CameraViewsCycleBackToTheirStart()
	{
		Play.Mission("city", 1);
		Play.Lay("ss");
		Game.Command("play");
		Game.Command("pause");
		var cam = Play.Find("train camera");
		Vector3 position = cam.localPosition, forward = cam.forward;
		Game.Command("camera");
		Assert.True(Vector3.Distance(position, cam.localPosition) > 1);
		Game.Command("camera");
		Game.Command("camera");
		Play.Near(position, cam.localPosition);
		Play.Near(forward, cam.forward);
	}

	[Fact]
	public void ReplayingAnEarlierMissionKeepsTheProgress()
	{
		Play.Intro();
		PlayerPrefs.SetInt("city_miss", 5);
		Game.Command("city");
		Game.Command("mission 1");
		Play.Lay(Play.School);
		Game.Command("play");
		Play.RunUntilResult();
		Game.Command("PLAY NEXT");
		Assert.Equal(5, Play.Pref("city_miss"));
	}

	[Fact]
	public void AStarCountsOnceAndTheResultAtTheDestinationStands()
	{
		Play.Mission("city", 1);
		Play.KeepStars(1);
		Play.Lay(Play.School + "ss");
		Game.Command("play");
		Play.RunUntilResult();
		Game.Run(300);
		Assert.Equal(1, Play.Pref("star_point"));
		Assert.True(Play.Shows("window: Mission [1] Complete"));
	}
}

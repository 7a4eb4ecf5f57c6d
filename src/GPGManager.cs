using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Google Play Games sign-in and the stars leaderboard.
/// </summary>
public class GPGManager : MonoBehaviour {

	public static GPGManager instance;

	public string StarLeaderboardID;

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Signs in first when needed, then reports the stars total to the stars board.
	/// </summary>
	public void CallPlayService(){
		if(PlayGamesPlatform.Instance.IsAuthenticated()){
			ReportStars();
		}
		else{
			PlayGamesPlatform.Instance.Authenticate((bool success) => {
				if(success) ReportStars();
			});
		}
	}

	void ReportStars(){
		PlayGamesPlatform.Instance.ReportScore(GameController.instance.ppStar, StarLeaderboardID, (bool success) => {});
	}

	public void ShowLeaderBoard(string leaderboardID){
		PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboardID);
	}
}

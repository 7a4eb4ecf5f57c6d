/*
 * Keeps the star label in step with GameController's star total and turns menu buttons into scene
 * loads. Each frame, Update compares the label text with the current total; when they differ, it
 * refreshes the label and calls GPGManager's play service. ChangeScene resets the time scale and
 * records level or area choices in PlayerPrefs before loading the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayUIController : MonoBehaviour {

	public static PlayUIController instance;

	public Text starText;
	public Text msgText;

	/// <summary>
	/// The constructor sets the static instance, so instance points to whichever object was
	/// constructed last.
	/// </summary>
	public PlayUIController()
	{
		instance = this;
	}

	void Awake()
	{
	}
	void Update()
	{
		if (this.starText.text != GameController.instance.ppStar.ToString ())
		{
			UpdateStatsUI();
			GPGManager.instance.CallPlayService ();
		}
	}
	public void ChangeScene(string sceneName){
		SoundController.instance.ButtonClickSound ();
		// Restores normal time, so a scene left while time was scaled to zero doesn't carry the
		// pause into the next one.
		Time.timeScale = 1f;
		if(sceneName == "Level_01")
		{
		PlayerPrefs.SetInt("LEVEL", 0);
		}
		else if(sceneName == "Level_02")
		{
		PlayerPrefs.SetInt("LEVEL", 1);
		}
		else if(sceneName == "Level_03")
		{
		PlayerPrefs.SetInt("LEVEL", 2);
		}
		// The mission lists record lvl_name (0 city, 1 zoo), which the missions read.
		else if(sceneName == "city_levels")
		{
		PlayerPrefs.SetInt("lvl_name", 0);
		}
		else if(sceneName == "zoo_levels")
		{
		PlayerPrefs.SetInt("lvl_name", 1);
		}
		SceneManager.LoadScene (sceneName);
	}

	public void UpdateStatsUI(){
		starText.text=GameController.instance.ppStar.ToString();
	}

	public void ShowStarLeaderBoard()
	{
		GPGManager.instance.ShowLeaderBoard (GPGManager.instance.StarLeaderboardID);
	}	
}

using UnityEngine;

/// <summary>
/// Keeps the stars total for the main menu; trainPath saves it under "PPSTAR" after each won
/// mission. SHOWADCOUNT is read and reset by UnityAd.
/// </summary>
public class GameController : MonoBehaviour {

	public static GameController instance;
	public static int SHOWADCOUNT = 0;

	public int ppStar = 0;

	void Awake(){
		instance = this;
		ppStar = PlayerPrefs.GetInt("PPSTAR", 0);
	}
}

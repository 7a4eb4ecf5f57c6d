/*
 * Reads the music setting from PlayerPrefs on Awake and again every frame.
 */
using UnityEngine;

public class Music_Effect : MonoBehaviour {

	private int musicFlag;

	void Awake(){
		musicFlag=PlayerPrefs.GetInt("music");
		if(musicFlag==0){
		}
	}//end Awake()
	void Update(){
		musicFlag=PlayerPrefs.GetInt("music");
	}

}//end class

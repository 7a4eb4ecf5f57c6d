/*
 * Keeps soundFlag in step with the saved "sound" preference by rereading it on Awake and every
 * frame.
 */
using UnityEngine;

public class Sound_Effect : MonoBehaviour {
	
	private int				soundFlag;
	
	
	void Awake(){
		soundFlag = PlayerPrefs.GetInt ("sound");
		
		if (soundFlag == 0){
		}
	}
	
	void Update () {
		soundFlag = PlayerPrefs.GetInt ("sound");
	}
}

/*
 * Counts frames and loads the intro scene after 101 of them, so the splash length depends on the
 * frame rate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class intro_torvono : MonoBehaviour
{
	private int							waitTime;
	private int 						tf;

    void Start () {
	}
	
	void Update () {
		waitTime++;		
		if(waitTime>100){			
            SceneManager.LoadScene("intro");
		}
	}
}

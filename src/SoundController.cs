/*
 * Holds one sound flag, loaded from and saved to the PlayerPrefs key "sound", where 0 means sound
 * on and 1 means off; every play method checks it. Short clips play at a point through
 * PlayClipAtPoint. The background, train, fail and game-over loops share the single this_audioSrc,
 * so starting one replaces whatever was looping. Other scripts reach this object through the
 * static instance.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController instance;
	
	public AudioClip backgroundSound;
	public AudioClip clickSound;
	public AudioClip trainPlaySound;
	public AudioClip starCollectSound;
	public AudioClip gamefailSound;
	public AudioClip gameoverSound;
	public AudioSource this_audioSrc;
	
	public int sound;

	void Awake()
	{		
		// Set in Awake, on the live object of the loaded scene; no other script reads it before
		// its own Update or OnGUI.
		instance = this;
		sound = PlayerPrefs.GetInt ("sound", 0);	
		
		PlayBGSound();
	}

	void Update () {
	
	}
	public void SoundOnOff(){
		if (sound == 0) {
			sound = 1;			
		} else {
			sound = 0;		
		}
		PlayerPrefs.SetInt ("sound", sound);
		// Starts or stops the background loop immediately, so the toggle takes effect at once,
		// even over a train or end clip.
		PlayBGSound();
		
	}
	public void ButtonClickSound(){
		if (sound == 0) {
				AudioSource.PlayClipAtPoint(clickSound, new Vector3(0f,0f,0f)); 
		}
	}
    public void StarCollectSound(Transform starPos)
    {
        if (sound == 0)
        {
            AudioSource.PlayClipAtPoint(starCollectSound, starPos.position); 
        }
    }
	
	public void TrainPlayBGSound(){
		if (sound == 0) {
			this_audioSrc.clip = trainPlaySound;
			this_audioSrc.loop = true;
			this_audioSrc.Play();
		}else{
			this_audioSrc.Stop();
		}
	}
	public void PlayGameFailSound(){
		// Stops the old loop before the flag check, so it goes quiet even when sound is off.
		this_audioSrc.Stop ();
		if (sound == 0) {
			this_audioSrc.clip = gamefailSound;
			this_audioSrc.loop = true;
			this_audioSrc.Play ();
		}
	}
	
	public void PlayGameOverSound(){
		this_audioSrc.Stop ();
		if (sound == 0) {
			this_audioSrc.clip = gameoverSound;
			this_audioSrc.loop = true;
			this_audioSrc.Play ();
		}
	}
	
	public void PlayBGSound(){
		if (sound == 0) {
			this_audioSrc.clip = backgroundSound;
			this_audioSrc.loop = true;
			this_audioSrc.Play();
		}
		else{
			this_audioSrc.Stop();
		}
	}
}

/*
 * Draws an options window using Unity's immediate-mode GUI. Its music and sound buttons flip their
 * flags between 0 and 1 and write each change straight to PlayerPrefs, and a third button loads
 * the intro scene. Awake reads the saved flags first, so the button labels, which index menuText
 * by flag, show the stored state from the first frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Options_Menu : MonoBehaviour {
	
	public  string[]		menuText;
	public AudioClip 		hoverSound; 
	public GUITexture 		menuBox;
	public GUITexture 		toyTrain;
	public GUITexture 		options;
	public GUISkin 			menuSkin;
	public GUISkin 			menuSkin2;
	public Font 			font1;
	public Font 			font2;
	public Font 			font3;
	
	private int 			scx, scy;
	private int 			ipv=1;
	private int				musicFlag;
	private int				soundFlag;
	private int				shareFlag;
	
	void Awake()
	{
		musicFlag = PlayerPrefs.GetInt ("music");
		soundFlag = PlayerPrefs.GetInt ("sound");
		shareFlag = PlayerPrefs.GetInt ("share");
	}
	
	void Start () {
		// Start places the three textures using half the screen size. OnGUI later overwrites scx
		// and scy with the full size, so the window maths works in whole-screen pixels.
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx>395) ipv = 2;
		
		menuBox.pixelInset = new Rect(-scx*0.5f, -scy*0.77f, scx, scy*1.13f);    
		toyTrain.pixelInset = new Rect(-(scy*0.7f*1.85f)/2, (scy*0.3f), scy*0.7f*1.85f, (scy*0.7f));
		options.pixelInset = new Rect(-(scy*0.25f*4f)/2, (scy*0.09f), scy*0.25f*4, (scy*0.25f));
	}
	
	void OnGUI(){
		scx = Screen.width;
		scy = Screen.height;
		GUI.skin = menuSkin;
		// The font steps by screen width: above 1000 pixels uses font3, above 790 uses font2,
		// otherwise font1. A 900-pixel-wide screen gets font2.
		if(scx>1000){
			GUI.skin.font = font3;
			GUI.skin.window.font = font3;
		}else{
			if(scx>790){
				GUI.skin.font = font2;
				GUI.skin.window.font = font2;
			}else{
				GUI.skin.font = font1;
				GUI.skin.window.font = font1;
			}			
		}
		// The window spans the middle half of the width and starts a third of the way down the
		// screen. OptionWindow places its buttons in the window's own coordinates.
		GUI.Window(0,new Rect(scx*0.25f, scy*0.33f, scx*0.5f, scy*0.6f),OptionWindow, "OPTION");			
	}
	void OptionWindow(int windowID){	
		// The flag indexes menuText directly, so menuText needs an entry for each stored value;
		// the toggle itself only produces 0 and 1.
		if (GUI.Button(new Rect(scx*0.02f, scy*0.12f, scx*0.46f, scy*0.14f), "MUSIC : "+menuText[musicFlag])) {
					
			if (musicFlag == 1) {
				musicFlag = 0;
				
			} else {
				musicFlag = 1;
	
			}
		
			
			PlayerPrefs.SetInt("music", musicFlag);
		}
		if (GUI.Button(new Rect(scx*0.02f, scy*0.27f, scx*0.46f, scy*0.14f), "SOUND : "+menuText[soundFlag])) {
			
			if (soundFlag == 1) {
				soundFlag = 0;
				
			} else {
				soundFlag = 1;
				
			}
						
			
			PlayerPrefs.SetInt("sound", soundFlag);
		}	
		
		if (GUI.Button(new Rect(scx*0.02f, scy*0.42f, scx*0.46f, scy*0.14f), "BACK"))
        {
            SceneManager.LoadScene("intro");
        }

	}	
}

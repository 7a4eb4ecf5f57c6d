/*
 * Shows one level image at a time, chosen by the index li saved under "level". Arrow buttons cycle
 * the index with wrap-around and slide the new image in from a screen edge. OnGUI sets li and the
 * horizontal offset xi, and Update moves xi 20 pixels per frame toward the centred position. Back
 * loads intro, and the next button loads the train selection scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Select_Level_Menu : MonoBehaviour {
	
	public Texture[] 		menuImages;
	public GUITexture[]  	levelImages;
	public GUITexture 		selectLevel;
	
	public AudioClip 		hoverSound; 
	
	public GUISkin 			menuSkin;
	public GUISkin 			menuSkin2;
	
	private int scx, scy;
	private int li, xi;
	private int ipv=1;
	
	private int				musicFlag;
	private int				soundFlag;
	
	void Awake()
	{
		musicFlag = PlayerPrefs.GetInt ("music");
		soundFlag = PlayerPrefs.GetInt ("sound");
		
		li = PlayerPrefs.GetInt ("level");
		  
	}
	
	void Start () {
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx>470) ipv = 2;
		
		xi = (int)-(scy*1.7f)/2;
			   
		selectLevel.pixelInset = new Rect(-scx+(scx/5), (scy-(scx*1.55f/10)), (scx/5)*8, scx*1.55f/10);
		
		
		for(int a=0; a<levelImages.Length; a++){levelImages[a].enabled = false;}
		// The saved level is used as an index without checks, so it must fall within levelImages.
		levelImages[li].enabled = true;
		
		
	}
	
	
	void Update()
	{
		levelImages[li].pixelInset = new Rect(xi, (-(scy*1.2f)/2), (scy*1.6f), (scy*1.2f));
	
		if (xi<-(scy*1.6f)/2) xi+=20;
		
		if (xi>(-(scy*1.6f)/2)) xi-=20;
		
		float t1 = -(scy*1.6f/2) -40f;
		float t2 = -(scy*1.6f/2) +30f;
		
		// With scy 300 the centre is -240, so any xi between -280 and -210 snaps to -240. This
		// stops the 20-pixel steps from overshooting back and forth around the centre.
		if (t1<xi && xi<t2) xi = (int)(-(scy*1.6f))/2;
	}
	
	void OnGUI(){
		if(scx>470) GUI.skin = menuSkin2;
		else GUI.skin = menuSkin;
		
		if(GUI.Button(new Rect(scx -(scy*1.6f/2+scy/2+10), scy -scy/6, scy/2, scy/3), menuImages[0])){			
			// Stepping left from image 0 wraps to the last image.
			levelImages[li].enabled = false;	if(li>0){ li--;} else li = levelImages.Length -1;  levelImages[li].enabled = true;
			xi = -scx;
			PlayerPrefs.SetInt("level", li);
		}
		
		if(GUI.Button(new Rect(scx +scy*1.6f/2+10, scy -scy/6, scy/2, scy/3), menuImages[1])){
			levelImages[li].enabled = false;	if(li<levelImages.Length-1){ li++; } else li = 0; levelImages[li].enabled = true; 
			xi = scx;
			PlayerPrefs.SetInt("level", li);
		} 
		
		if(GUI.Button(new Rect(scx -(scx/2+10), scy + scy/1.5f, scx/2, scy/4), menuImages[2])){			
            SceneManager.LoadScene("intro");
		}
		
		if(li>=0 && GUI.Button(new Rect(scx + 10, scy + scy/1.5f, scx/2, scy/4), menuImages[3])){			
            SceneManager.LoadScene("select_train");
        }						
	}
	
}

/*
 * Works like the level picker, but over trains: the image index ti is saved under "train", the
 * arrows cycle and slide images, and Update eases the offset xi to the centre. The play button
 * shows the loading text, sets game_mode to 0, and loads a scene chosen by the level index li read
 * in Awake: 0 city, 1 zoo, 2 farm, 3 cardboard. Back returns to level selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Select_Train_Menu : MonoBehaviour {
	
	public Texture[]  		menuImages;
	public GUITexture[]  	levelImages;
	public GUITexture 		selectTrain;
	public GUIText			loading;
	
	public AudioClip 		hoverSound; 
	
	public GUISkin 			menuSkin;
	public GUISkin 			menuSkin2;
	
	private int scx, scy;
	private int li, ti, xi;
	private int ipv=1;

	private int				musicFlag;
	private int				soundFlag;
	
	void Awake()
	{
		musicFlag = PlayerPrefs.GetInt ("music");
		soundFlag = PlayerPrefs.GetInt ("sound");
		
		li = PlayerPrefs.GetInt ("level");
		ti = PlayerPrefs.GetInt ("train");
		
		Menu_track_script.trackIndx = 1;
	}
	
	void Start () {
		scx = Screen.width/2;
		scy = Screen.height/2;
		
		if(scx>470) ipv = 2;
		
		xi = (int)-(scy*1.7f)/2;
			   
		selectTrain.pixelInset = new Rect(-scx+(scx/5), (scy-(scx*1.55f/10)), (scx/5)*8, scx*1.55f/10);
		
		
		for(int a=0; a<levelImages.Length; a++){levelImages[a].enabled = false;}
		// The saved train index is used without checks, so it must fit within levelImages.
		levelImages[ti].enabled = true;
		
		// The loading text sits 160 pixels up, or 320 when half the screen width is over 470.
		loading.pixelOffset = new Vector2(0f, (160*ipv));
		loading.enabled = false;
		
	}
	
	
	void Update()
	{
		levelImages[ti].pixelInset = new Rect(xi, (-(scy*1.2f)/2), (scy*1.6f), (scy*1.2f));
	
		if (xi<-(scy*1.6f)/2) xi+=20;
		
		if (xi>(-(scy*1.6f)/2)) xi-=20;
		
		float t1 = -(scy*1.6f/2) -40f;
		float t2 = -(scy*1.6f/2) +30f;
		
		// Snaps to the centre once xi is within 40 pixels left or 30 pixels right of it, ending
		// the 20-pixel steps.
		if (t1<xi && xi<t2) xi = (int)(-(scy*1.6f))/2;
	}
	
	void OnGUI(){
		if(scx>470) GUI.skin = menuSkin2;
		else GUI.skin = menuSkin;
		
		if(GUI.Button(new Rect(scx -(scy*1.6f/2+scy/2+10), scy -scy/6, scy/2, scy/3), menuImages[0])){			
			levelImages[ti].enabled = false;	if(ti>0){ ti--;} else ti = levelImages.Length -1;  levelImages[ti].enabled = true;
			xi = -scx;
			PlayerPrefs.SetInt("train", ti);
		}
		
		if(GUI.Button(new Rect(scx +scy*1.6f/2+10, scy -scy/6, scy/2, scy/3), menuImages[1])){
			levelImages[ti].enabled = false;	if(ti<levelImages.Length-1){ ti++; } else ti = 0; levelImages[ti].enabled = true; 
			xi = scx;
			PlayerPrefs.SetInt("train", ti);
		} 
		
		if(GUI.Button(new Rect(scx -(scx/2+10), scy + scy/1.5f, scx/2, scy/4), menuImages[2])){			
            SceneManager.LoadScene("select_level");
        }
		
		if(ti>=0 && GUI.Button(new Rect(scx + 10, scy + scy/1.5f, scx/2, scy/4), menuImages[3])){
			loading.enabled = true;
			PlayerPrefs.SetInt("game_mode", 0);
            // Any other value of li loads no scene, and the loading text stays visible.
            if (li == 0)
            {
                SceneManager.LoadScene("city");
            }
            else if (li == 1)
            {
                SceneManager.LoadScene("zoo");
            }
            else if (li == 2)
            {
                SceneManager.LoadScene("farm");
            }
            else if (li == 3)
            {
                SceneManager.LoadScene("cardboard");
            } 
		}						
	}
	
}

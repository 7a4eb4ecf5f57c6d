/*
 * Lets the player lay a train track piece by piece from on-screen buttons, and rebuilds a saved
 * layout from trackArrayLoad when a game is loaded. Each new piece is cloned at lastTrack's
 * transform, then moved and turned by an offset chosen by tn, the kind of the piece before it, so
 * pieces join end to end. The static arrays record each piece's kind so Delete can restore
 * lastTrack and tn. Update flags outOfWorld when the last piece nears a wall, and OnGUI then
 * offers a button that removes that piece; outOfRoad gets the same treatment but is never set in
 * this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_track_script : MonoBehaviour {

	public Camera cam;
	public GameObject train;
	/// <summary>
	/// Index 0 is the track-menu toggle image, 1 straight, 2 curve, 3 ramp.
	/// </summary>
	public Texture[]  toolbarImages;
	/// <summary>
	/// New pieces are placed from this object's transform, so it must start as the pre-placed
	/// piece; after a delete it is found again by name.
	/// </summary>
	public GameObject lastTrack;
	public GameObject track1; // straight track
	public GameObject track2; // curve track
	public GameObject track3; // ramp track
	public GUISkin menuSkin; // GUI style
	public GUISkin menuSkin2;
	/// <summary>
	/// OnGUI picks font3 above 1000 px of width, font2 above 790, else font1.
	/// </summary>
	public Font font1;
	public Font font2;
	public Font font3;
	/// <summary>
	/// Index 0 is Delete, 1 Mission, 2 Exit.
	/// </summary>
	public Texture[] menuImage;
	/// <summary>
	/// Index of the last piece in the chain; each placement adds one and each delete subtracts one.
	/// </summary>
	public static int trackIndx=1;
	/// <summary>
	/// Piece kind per slot (1 straight, 2 curve, 3 ramp); the write happens before trackIndx grows,
	/// so slot k holds the kind of piece "train_track"+(k+1). Indexes above 499 are out of range.
	/// </summary>
	public static int[] trackArray = new int[500];
	/// <summary>
	/// Must be filled before Start runs when game_mode is 1; slot 0 is skipped and zero entries are
	/// ignored.
	/// </summary>
	public static int[] trackArrayLoad;
	/// <summary>
	/// 1 while the last piece lies within 0.3 units of a wall or beyond it.
	/// </summary>
	public static int outOfWorld=0;
	public static int outOfRoad=0;
	
	/// <summary>
	/// Screen size, refreshed each OnGUI; every Rect is a fraction of these.
	/// </summary>
	private int scx;
	private int scy;
	/// <summary>
	/// Kind of the last placed piece (1 straight, 2 curve, 3 ramp); it selects the offsets for the
	/// next piece.
	/// </summary>
	int tn=1;
	/// <summary>
	/// Running number of path points: a straight adds one, a curve or ramp adds two.
	/// </summary>
	int trackPointIndx=1;
	/// <summary>
	/// Kind of the piece that ends at each index, read back by the delete code to restore tn.
	/// </summary>
	public static int []trackSeq;
	private int soundFlag;
	private int gameMode;

	int ipv=1;

	private bool doWindow0 = false;
	/// <summary>
	/// Set true in Awake, so the objectives show when the scene opens.
	/// </summary>
	private bool missionWindow;
	/// <summary>
	/// The city or the zoo mission number, by lvl_name. It indexes msn_trgt, so it must
	/// stay in 1..10.
	/// </summary>
	private int missionNo;
	private int lvl_name;
	private string[] msn_trgt;
	/// <summary>
	/// Entry 0 is empty so mission n reads entry n.
	/// </summary>
	private string[] city_trgt={"","the School","the Bank","the Market","the Workshop","the Hospital","the House","the Police Station","the Fire Station","the House", "the Green Park"};
	private string[] zoo_trgt={"","see Lion","see Elephant","see Eagle","see Fox","see Stag","see Bear","see Stork","see Crocodile","see Horse", "see Zebra"};

	void Awake(){
		soundFlag=PlayerPrefs.GetInt("sound");
		gameMode=PlayerPrefs.GetInt("game_mode");	//game mode 0: new game, 1:load game
		// Any value other than 0 or 1 leaves msn_trgt null and missionNo 0, so the mission
		// window then shows no objective text.
		lvl_name =PlayerPrefs.GetInt("lvl_name",0); //level name 0: city level, 1: zoo level
		if (lvl_name==0) {
			missionNo=PlayerPrefs.GetInt("city_miss_no");
			msn_trgt=city_trgt;
				}
				else if(lvl_name==1){
			missionNo=PlayerPrefs.GetInt("zoo_miss_no");
			msn_trgt=zoo_trgt;
				}
		missionWindow=true;
	}
	void Start(){

		scx=Screen.width;
		scy=Screen.height;
		if(scx>790){ipv=2;}
		// The starting piece is marked straight, matching tn's initial 1, so the first new piece
		// uses the straight offsets.
		trackSeq=new int[500];
		trackSeq[trackIndx]=1;
		if(gameMode==0){trackArray[0]=1;}
		else if(gameMode==1){
			trackArray[0]=1; 
			// Replays each saved kind with the same offsets as the build buttons, so a loaded
			// track lies exactly where it was built.
			for(int m=1; m<trackArrayLoad.Length; m++){
				if(trackArrayLoad[m]==0){continue;}

				else if(trackArrayLoad[m]==1){
					
					// Translate works in local space, so order matters: a straight moves first and
					// then turns, while curves and ramps turn first and then move along the new
					// heading. After a curve a straight moves 1.545 along x and -0.1527 along y,
					// then turns -12.9 degrees about z; after a straight it only moves 1.18 along
					// x.
					GameObject track = Instantiate(track1,lastTrack.transform.position,lastTrack.transform.rotation);		
					if(tn==2){
						track.transform.Translate(new Vector3(1.545f,-0.1527f,0.0f));
						track.transform.Rotate(new Vector3(0.0f,0.0f,-12.9f));
					}
					else if(tn==3){
						track.transform.Translate(new Vector3(1.387f,0.637f,0.0f));
						track.transform.Rotate(new Vector3(0.0f,0.0f,32.4f));
					}
					else{
						track.transform.Translate(new Vector3(1.18f,0.0f,0.0f));
					}
					trackArray[trackIndx]=1;
					trackIndx++;
					trackPointIndx++;
					// Named after the increment, so the first built piece is "train_track2";
					// delete and the boundary check find pieces by this name.
					track.name="train_track"+trackIndx; 
					// Child 0 becomes the next numbered path point and gets the pathPoint tag.
					track.transform.GetChild(0).name="TrackPoint"+trackPointIndx; 
					track.transform.GetChild(0).tag="pathPoint"; 				
					lastTrack=track;
					// Storing tn at the new index lets a delete restore the previous kind.
					tn=1;trackSeq[trackIndx]=tn;
				}
				else if(trackArrayLoad[m]==2){
					trackArray[trackIndx]=2;
					if(tn==1){
						
						// A curve has two children, so it takes two path-point numbers.
						GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,-31.0f));
						track.transform.Translate(new Vector3(1.393f,0.594f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx;
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";
						lastTrack=track;
						tn=2;trackSeq[trackIndx]=tn;
					}
					else if(tn==2){
						
						GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,-46.1f));
						track.transform.Translate(new Vector3(1.572f,0.973f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx; 
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";
						lastTrack=track;
						tn=2;trackSeq[trackIndx]=tn;
					}
					else if(tn==3){
						
						GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,1.1f));
						track.transform.Translate(new Vector3(1.785f,0.593f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx; 
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";
						lastTrack=track;
						tn=2;trackSeq[trackIndx]=tn;
					}
				}
				else if(trackArrayLoad[m]==3){
					trackArray[trackIndx]=3;
					if(tn==1){
						
						GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,13.5f));
						track.transform.Translate(new Vector3(1.582f,-0.212f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx; 
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";
						lastTrack=track;
						tn=3;trackSeq[trackIndx]=tn;
						
					}
					else if(tn==2){
						
						GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,0.5f));
						track.transform.Translate(new Vector3(1.978f,-0.104f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx; 
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";	
						lastTrack=track;
						tn=3;trackSeq[trackIndx]=tn;
					}
					else if(tn==3){
						
						GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
						track.transform.Rotate(new Vector3(0.0f,0.0f,44.1f));
						track.transform.Translate(new Vector3(1.869f,-0.46f,0.0f));
						trackIndx++;
						track.name="train_track"+trackIndx; 
						trackPointIndx++;
						track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(0).tag="pathPoint";
						trackPointIndx++;
						track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
						track.transform.GetChild(1).tag="pathPoint";	
						lastTrack=track;
						tn=3;trackSeq[trackIndx]=tn;
					}
				}
			}
	}
	}//end start()
	
	void Update () {

		// Walls are found by name every frame; if one is missing, Find returns null and the access
		// throws.
		float distR = GameObject.Find("wall_r").transform.position.x - lastTrack.transform.position.x;
		float distL = GameObject.Find("wall_l").transform.position.x - lastTrack.transform.position.x;
		float distT = GameObject.Find("wall_t").transform.position.z - lastTrack.transform.position.z;
		float distB = GameObject.Find("wall_b").transform.position.z - lastTrack.transform.position.z;
		// Worked case: wall_r at x=5 and last piece at x=4.8 gives distR=0.2, under 0.3, so
		// outOfWorld becomes 1. wall_l and wall_b must lie on the negative side for their tests to
		// hold.
		if(distR<0.3 || distL>-0.3 || distT<0.3 || distB>-0.3){
			outOfWorld = 1;
		}
		else{
			outOfWorld = 0;
		}
	}
	
	void DoWindow0 (int windowID) {

		// Offsets here must match those in Start, or loaded tracks would differ from built ones.
		if (GUI.Button (new Rect (0.01f*scx, 0.14f*scy, 0.2f*scx, 0.12f*scy), toolbarImages[1])) {// Straight Track button 
			SoundController.instance.ButtonClickSound();	// Stright Track audio/sound	
			GameObject track = Instantiate(track1,lastTrack.transform.position,lastTrack.transform.rotation);			
			if(tn==2){
				track.transform.Translate(new Vector3(1.545f,-0.1527f,0.0f));
				track.transform.Rotate(new Vector3(0.0f,0.0f,-12.9f));
			}
			else if(tn==3){
				track.transform.Translate(new Vector3(1.387f,0.637f,0.0f));
				track.transform.Rotate(new Vector3(0.0f,0.0f,32.4f));
			}
			else{
				track.transform.Translate(new Vector3(1.18f,0.0f,0.0f));
			}
			// Writes the kind at the current index before advancing, matching the slot layout of
			// trackArray.
			trackArray[trackIndx]=1;
			trackIndx++;
			trackPointIndx++;
			track.name="train_track"+trackIndx; 
			track.transform.GetChild(0).name="TrackPoint"+trackPointIndx; 
			track.transform.GetChild(0).tag="pathPoint";
			lastTrack=track;
			tn=1;trackSeq[trackIndx]=tn;
		}
		if (GUI.Button (new Rect (0.01f*scx, 0.27f*scy, 0.2f*scx, 0.12f*scy), toolbarImages[2])) {// Curve Track button 
			SoundController.instance.ButtonClickSound();		// Curve Track audio/sound
			// Set before the tn branch, since every tn case places a curve.
			trackArray[trackIndx]=2;
			
			if(tn==1){
				
				GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,-31.0f));
				track.transform.Translate(new Vector3(1.393f,0.594f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx;
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";
				lastTrack=track;
				tn=2;trackSeq[trackIndx]=tn;
			}
			else if(tn==2){
				
				GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,-46.1f));
				track.transform.Translate(new Vector3(1.572f,0.973f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx; 
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";
				lastTrack=track;
				tn=2;trackSeq[trackIndx]=tn;
			}
			else if(tn==3){
				
				GameObject track = Instantiate(track2,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,1.1f));
				track.transform.Translate(new Vector3(1.785f,0.593f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx; 
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";
				lastTrack=track;
				tn=2;trackSeq[trackIndx]=tn;
			}
		}
		if (GUI.Button (new Rect (0.01f*scx, 0.4f*scy, 0.2f*scx, 0.12f*scy), toolbarImages[3])) {// Ramp Track button
			SoundController.instance.ButtonClickSound();		// Ramp Track audio/sound
			// Same slot rule as the straight and curve buttons.
			trackArray[trackIndx]=3;
			
			if(tn==1){
				
				GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,13.5f));
				track.transform.Translate(new Vector3(1.582f,-0.212f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx; 
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";
				lastTrack=track;
				tn=3;trackSeq[trackIndx]=tn;
				
			}
			else if(tn==2){
				
				GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,0.5f));
				track.transform.Translate(new Vector3(1.978f,-0.104f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx; 
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";	
				lastTrack=track;
				tn=3;trackSeq[trackIndx]=tn;
			}
			else if(tn==3){
				
				GameObject track = Instantiate(track3,lastTrack.transform.position,lastTrack.transform.rotation);		
				track.transform.Rotate(new Vector3(0.0f,0.0f,44.1f));
				track.transform.Translate(new Vector3(1.869f,-0.46f,0.0f));
				trackIndx++;
				track.name="train_track"+trackIndx; 
				trackPointIndx++;
				track.transform.GetChild(0).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(0).tag="pathPoint";
				trackPointIndx++;
				track.transform.GetChild(1).name="TrackPoint"+trackPointIndx;
				track.transform.GetChild(1).tag="pathPoint";	
				lastTrack=track;
				tn=3;trackSeq[trackIndx]=tn;
			}
		}
	}//end Dowindow0()
	
	//----------------------------------- MAIN GUI_ONGUI-------------------------------
	void OnGUI() {
		scx=Screen.width;
		scy=Screen.height;
		GUI.skin=menuSkin;
		if(scx>1000){GUI.skin.font=font3; GUI.skin.window.font=font3;}
		else if(scx>790){GUI.skin.font=font2; GUI.skin.window.font=font2;}
		else{GUI.skin.font=font1; GUI.skin.window.font=font1;}
		// Hides the build window while the last piece is out of bounds, so no piece can be added
		// until the recovery button removes it.
		if(outOfWorld==1){doWindow0=false;}
		if (GUI.Button (new Rect (0, 0f, 0.22f*scx, 0.13f*scy),toolbarImages[0])) {//***** Track Button ************
			SoundController.instance.ButtonClickSound(); // Track button Audio/sound
			// Toggles the build window on each press.
			if(doWindow0==false){doWindow0=true;}
			else{doWindow0=false;}
		}
		if(doWindow0){
			// Window id 0 draws the piece buttons in DoWindow0.
			GUI.Window (0, new Rect (0, 0, 0.22f*scx, 0.54f*scy), DoWindow0, "");
		}
		// The && short-circuits, so the button is drawn only once at least two pieces are built
		// and no warning is active; the first built piece (index 2) cannot be removed here.
		if (trackIndx>2 && outOfWorld==0 && outOfRoad==0 && GUI.Button(new Rect(0.24f*scx, 0f, 0.15f*scx,0.13f*scy), menuImage[0])) 	//**** Delete Button .........
		{
			SoundController.instance.ButtonClickSound();	// Delete audio/sound button
			Destroy(GameObject.Find("train_track"+trackIndx));
			// Curves and ramps own two path points, a straight one; for example trackPointIndx 7
			// after a curve drops to 5.
			if(trackSeq[trackIndx] == 2 || trackSeq[trackIndx] == 3 || trackSeq[trackIndx] == 4){
				trackPointIndx-=2;
			}
			else{
				trackPointIndx--;
			}
			trackIndx--;
			
			// The stale trackArray slot at the new trackIndx is overwritten by the next placement;
			// tn is restored so that placement uses the right offsets.
			lastTrack=GameObject.Find("train_track"+trackIndx);
			tn=trackSeq[trackIndx];
		}
		if(GUI.Button(new Rect(0.69f*scx, 0f, 0.15f*scx, 0.13f*scy), menuImage[1])){	//******* Mission Button ************
			SoundController.instance.ButtonClickSound();	// Mission button audio/sound
			if(missionWindow==false){missionWindow=true;}
			else{missionWindow=false;}
		}
		if(missionWindow){
			// Window id 1 must differ from the build window's id 0.
			GUI.Window (1, new Rect (0.05f*scx, 0.18f*scy, 0.9f*scx, 0.7f*scy), MissionWindow, "Mission ["+missionNo+"] Objectives");
		}
		// Shows an ad and logs an analytics event before going back to the level list that matches
		// lvl_name; other values load no scene.
		if (GUI.Button (new Rect (0.85f*scx, 0f, 0.15f*scx, 0.13f*scy), menuImage[2])) {
			//*********Exit Button ############################
			UnityAd.instance.ShowAd();
			UnityAnalytics.MissionExitEvent();
			SoundController.instance.ButtonClickSound();	// Exit button audio/sound
			if(lvl_name==0){
				Application.LoadLevel("city_levels");
			}
			else if (lvl_name==1){
				Application.LoadLevel("zoo_levels");
			}
		}

		if(outOfWorld==1){
			// Needs a Renderer on the piece's root; colour values above 1 still render as red.
			GameObject.Find("train_track"+trackIndx).transform.GetComponent<Renderer>().material.color = new Color(255, 0, 0, 1);
			if(doWindow0==true){doWindow0=false;} 	// If track Edit Window is open close it
			// Removes the offending piece with the same bookkeeping as Delete, then reopens the
			// build window; Update recomputes outOfWorld from the new lastTrack next frame.
			if (GUI.Button (new Rect (0.1f*scx, 0.5f*scy, 0.8f*scx, 0.25f*scy), "TRACK OUT OF BOUNDARY")) {
				SoundController.instance.ButtonClickSound();
				Destroy(GameObject.Find("train_track"+trackIndx));
				if(trackSeq[trackIndx] == 2 || trackSeq[trackIndx] == 3 || trackSeq[trackIndx] == 4){
					trackPointIndx-=2;
				}
				else{
					trackPointIndx--;
				}
				trackIndx--;		
				lastTrack=GameObject.Find("train_track"+trackIndx);
				tn=trackSeq[trackIndx];
				outOfWorld =0;
				if(doWindow0==false){doWindow0=true;}
			}
		}
		// Same recovery as out-of-bounds, without recolouring the piece.
		if(outOfRoad==1){
			if(doWindow0==true){doWindow0=false;} 	// If track Edit Window is open close it
			if (GUI.Button (new Rect (0.1f*scx, 0.5f*scy, 0.8f*scx, 0.25f*scy), "TRACK OUT OF ROAD")) {
				SoundController.instance.ButtonClickSound();
				Destroy(GameObject.Find("train_track"+trackIndx));
				if(trackSeq[trackIndx] == 2 || trackSeq[trackIndx] == 3 || trackSeq[trackIndx] == 4){
					trackPointIndx-=2;
				}
				else{
					trackPointIndx--;
				}
				trackIndx--;		
				lastTrack=GameObject.Find("train_track"+trackIndx);
				tn=trackSeq[trackIndx];
				outOfRoad =0;
				if(doWindow0==false){doWindow0=true;}
			}
		}
	}//end ONGUI();
	//-----------***********************************************MAIN ONGUI END
	
	void MissionWindow(int windowID){
		
		// Mission n asks for n stars; numbers outside 1..10 draw only the close button.
		if(missionNo==1){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [1] Star.");}
		else if(missionNo==2){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [2] Stars.");}
		else if(missionNo==3){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [3] Stars.");}
		else if(missionNo==4){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [4] Stars.");}
		else if(missionNo==5){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [5] Stars.");}
		else if(missionNo==6){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [6] Stars.");}
		else if(missionNo==7){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [7] Stars.");}
		else if(missionNo==8){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [8] Stars.");}
		else if(missionNo==9){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [9] Stars.");}
		else if(missionNo==10){ GUI.Box (new Rect (0.05f*scx, 0.15f*scy, 0.8f*scx, 0.5f*scy),"- Go to "+msn_trgt[missionNo]+".\n- Collect minimum [10] Stars.");}
		if(GUI.Button(new Rect (0.33f*scx, 0.55f*scy, 0.25f*scx, 0.12f*scy), "CLOSE")){
			SoundController.instance.ButtonClickSound();	// close button Audio/sound
			missionWindow=false;
		}
	}//end MissionWindow
}//end Menu_track_script class

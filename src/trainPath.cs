/*
 * Moves a train engine and two trailing cars along a track of numbered points, then judges a
 * two-part mission: reach the destination marker, and collect at least as many stars as the
 * mission number. Awake loads settings and the mission from PlayerPrefs, Start places the
 * destination for that mission, the Play button in OnGUI builds pathArray from the scene's track
 * points, and Update then steers the train each frame while trainRunning is 1. Update records the
 * outcome in missionComplete and raises completeWindow, and OnGUI then draws CompleteWindow. The
 * reset button clears the path state and puts the train, cars, stars and cameras back to their
 * start state.
 */
using UnityEngine;

public class trainPath : MonoBehaviour
{
	//variable initializer
	public float moveSpeed = 0.5f;
	public float rotationSpeed = 0.6f;
	
	/// <summary>
	/// trainPosition is set to this object's transform when Play is pressed. pathArray stays null
	/// until then, and Update does nothing while it is null. The reset button sets it back to null.
	/// </summary>
	Transform trainPosition; Transform[] pathArray;
	
	/// <summary>
	/// pathIndx, pathIndx1 and pathIndx2 hold the target point index of the engine, the first car
	/// and the second car. Each one moves on by itself when its body comes within 0.2 units of its
	/// target. playflag is 1 once a run has been set up, and trainRunning is 1 while the train
	/// moves. soundFlag 0 means sounds play, because every sound call is guarded by soundFlag==0.
	/// </summary>
	int pathIndx = 0, pathIndx1 = 0, pathIndx2 = 0, pathLength = 0, playflag = 0, trainRunning = 0, scx = 0, scy = 0, soundFlag = 0, shareFlag = 0, ti = 0, starPoint = 0;
	/// <summary>
	/// cycle is the distance between the first and last track points. Update recomputes it on each
	/// moving frame, and a value under 2 makes the indexes wrap to 0, so the track is treated as a
	/// closed loop.
	/// </summary>
	float dstns = 0, dstns1 = 0, dstns2 = 0, cycle = 0;
	int camerapoint = 0;
	int missionNo = 0, missionUnlocked = 0;
	
	/// <summary>
	/// Result codes: 0 means still running, 1 means the destination was reached with enough stars,
	/// 2 means reached with too few stars, 3 means the path ended short of the destination with
	/// enough stars, 4 means neither condition was met, and 5 is set after PLAY NEXT.
	/// </summary>
	int missionComplete = 0;
	WWW w;
	bool saveWindow = false, completeWindow = false;
	
	/// <summary>
	/// TRY AGAIN sets this to 2. The next press of the reset button then shows an interstitial ad
	/// and sets it back to 0.
	/// </summary>
	int showedIntAd = 0;
    int lvl_name = 0;
    int ipv = 1;
	public AudioClip starSound;
	public Camera mainCam;
	public Camera trainCam;
    
	public GameObject destination, trackMenu, bogy1, bogy2;
	public GUISkin menuSkin, menuSkin2;
	public Font font1, font2, font3;
    public Texture starTexture;
    public Texture[] menuImage;

	//Place script on Train engine
	
	string[] city_trgt = { "", "the School", "the Bank", "the Market", "the Workshop", "the Hospital", "the House", "the Police Station", "the Fire Station", "the House", "the Green Park" };
	/// <summary>
	/// Both target tables are indexed by mission number 1 to 10. Index 0 is empty so that missionNo
	/// can be used directly as the index.
	/// </summary>
	string[] zoo_trgt = { "", "see Lion", "see Elephant", "see Eagle", "see Fox", "see Stag", "see Bear", "see Stork", "see Crocodile", "see Horse", "see Zebra" };
	/// <summary>
	/// Awake points this at one of the two tables according to lvl_name. For any lvl_name other
	/// than 0 or 1 it stays null.
	/// </summary>
	string[] msn_trgt;
	public int ppStar = 0;
	
//================================

	void Awake () {
        // A missing key reads as 0, so sound is on by default.
        soundFlag = PlayerPrefs.GetInt("sound");
        shareFlag = PlayerPrefs.GetInt("share");
        ppStar = PlayerPrefs.GetInt("PPSTAR", 0);
        // starPoint is still 0 here, so the stored star count that the HUD label reads starts
        // every scene load at zero.
        PlayerPrefs.SetInt("star_point", starPoint);
        lvl_name = PlayerPrefs.GetInt("lvl_name", 0);
        // lvl_name picks the world. Each world reads its current mission number and its highest
        // unlocked mission from its own pair of keys, and sends its own analytics events.
        if(lvl_name==0)
        {
            missionNo = PlayerPrefs.GetInt("city_miss_no");
            missionUnlocked = PlayerPrefs.GetInt("city_miss");
            msn_trgt = city_trgt;
            UnityAnalytics.PlayCityEvent();
            UnityAnalytics.CityMissionNo(missionNo.ToString());
        }
        else if(lvl_name==1)
        {
            missionNo = PlayerPrefs.GetInt("zoo_miss_no");
            missionUnlocked = PlayerPrefs.GetInt("zoo_miss");
            msn_trgt = zoo_trgt;
            UnityAnalytics.PlayZooEvent();
            UnityAnalytics.ZooMissionNo(missionNo.ToString());
        }
        // The train camera stays off until Play switches from the menu camera to it.
        trainCam.gameObject.SetActive(false);
	}
	
	void Start()
    {
		scx = Screen.width;
        scy = Screen.height;
        // ti selects which of the three models "atrain0" to "atrain2" stays active, and the other
        // two are turned off. The two side planes are kept only for model 1.
        ti = PlayerPrefs.GetInt("train");
        // An interstitial is requested here in advance so that the reset button can show it later.
        AdsController.HideAds();
        AdsController.ReqIntAds();
        
        if(scx>790)
        {
            ipv = 2;
        }
        
        if(ti!=1)
        {
            GameObject.Find("Plane_rg").active = false;
            GameObject.Find("Plane_lf").active = false;
        }
        
        for(int i=0;i<3;i++)
        {
            if(i!=ti)
            {
                GameObject.Find("atrain"+i).active = false;
            }
        }

        // The destination marker is moved according to the world and the mission number. A
        // missionNo outside 1 to 10 leaves the marker where the scene placed it.
        if(lvl_name==0)
        {
            if(missionNo==1)
                destination.transform.position = new Vector3(8.2f, 0.8f, 6.5f);

            else if(missionNo==2)
                destination.transform.position = new Vector3(15.1f, 0.8f, 6.5f);

            else if(missionNo==3)
                destination.transform.position = new Vector3(22.5f, 0.8f, 6.5f);

            else if(missionNo==4)
                destination.transform.position = new Vector3(15.1f, 0.8f, -0.3f);

            else if(missionNo==5)
                destination.transform.position = new Vector3(22.8f, 0.8f, -0.3f);

            else if(missionNo==6)
                destination.transform.position = new Vector3(11.4f, 0.8f, -3.9f);

            else if(missionNo==7)
                destination.transform.position = new Vector3(9f, 0.8f, 0.35f);

            else if(missionNo==8)
                destination.transform.position = new Vector3(21f, 0.8f, -0.8f);

            else if(missionNo==9)
                destination.transform.position = new Vector3(0.05f, 0.8f, 7f);

            else if(missionNo==10)
                destination.transform.position = new Vector3(8f, 0.8f, -7f);
        }
        
        else if(lvl_name==1)
        {
            // In the zoo world, missions 6 and 8 share one destination position, and missions 7
            // and 9 share another.
            if(missionNo==1)
                destination.transform.position = new Vector3(9.5f, 0.8f, 7.5f);

            else if(missionNo==2)
                destination.transform.position = new Vector3(5f, 0.8f, 11f);

            else if(missionNo==3)
                destination.transform.position = new Vector3(15f, 0.8f, 7.5f);

            else if(missionNo==4)
                destination.transform.position = new Vector3(15f, 0.8f, 0f);

            else if(missionNo==5)
                destination.transform.position = new Vector3(16f, 0.8f, -7f);

            else if(missionNo==6)
                destination.transform.position = new Vector3(8f, 0.8f, 0f);

            else if(missionNo==7)
                destination.transform.position = new Vector3(1f, 0.8f, 7.5f);

            else if(missionNo==8)
                destination.transform.position = new Vector3(8f, 0.8f, 0f);

            else if(missionNo==9)
                destination.transform.position = new Vector3(1f, 0.8f, 7.5f);

            else if(missionNo==10)
                destination.transform.position = new Vector3(-3.5f, 0.8f, 2f);
        }
	}

	void Update()
    {
		// Nothing here runs before Play is pressed or after a reset, because both leave pathArray
		// null.
		if(pathArray!=null)
        {
			// Movement runs only while the engine's index is still in range and the train is not
			// paused. The end-of-path checks further down run even while paused.
			if(pathIndx<pathLength && trainRunning==1)
            {
				
				// Each body's distance to its own current target point. Each value is compared
				// against 0.2 further down to decide when that body moves on to its next point.
				dstns = Vector3.Distance(pathArray[pathIndx].position, transform.position);
				dstns1 = Vector3.Distance(pathArray[pathIndx1].position, bogy1.transform.position);
				dstns2 = Vector3.Distance(pathArray[pathIndx2].position, bogy2.transform.position);
				
				// Example: a track whose last point lies 1.2 units from its first gives a cycle of
				// 1.2, which is under 2, so the run loops. A gap of 10 units makes the path end at
				// its last point.
				cycle = Vector3.Distance(pathArray[0].position, pathArray[pathLength-1].position);

				//train engine move and rotate
				trainPosition.rotation = Quaternion.Slerp(trainPosition.rotation, 
				Quaternion.LookRotation(pathArray[pathIndx].position-trainPosition.position), rotationSpeed*Time.deltaTime);
				// The engine turns part of the way toward its target by the fraction
				// rotationSpeed*deltaTime, then moves along its own new heading, so it curves onto
				// each point rather than snapping to it. At moveSpeed 0.5 and 60 frames per second
				// it covers about 0.0083 units per frame.
				transform.position += transform.forward*moveSpeed*Time.deltaTime;
				
				//train Bogy move and rotate
				bogy1.transform.position += bogy1.transform.forward*moveSpeed*Time.deltaTime;
				// Each car uses the same steering as the engine but chases its own index. This way
				// the cars pass through the same points as the engine while trailing behind it.
				bogy1.transform.rotation = Quaternion.Slerp(bogy1.transform.rotation, Quaternion.LookRotation(pathArray[pathIndx1].position-bogy1.transform.position), rotationSpeed*Time.deltaTime);
				bogy1.transform.right += bogy1.transform.right *2;
				// The car's height is pinned to a fixed value after every move, so turning toward
				// a target point never lifts the car off the track plane.
				bogy1.transform.position = new Vector3(bogy1.transform.position.x, 0.01891765f, bogy1.transform.position.z);
				
				bogy2.transform.position += bogy2.transform.forward*moveSpeed*Time.deltaTime;
				bogy2.transform.rotation = Quaternion.Slerp(bogy2.transform.rotation, Quaternion.LookRotation(pathArray[pathIndx2].position-bogy2.transform.position), rotationSpeed*Time.deltaTime);
				bogy2.transform.right += bogy2.transform.right*5;
				// The second car gets the same height pin as the first car.
				bogy2.transform.position = new Vector3(bogy2.transform.position.x, 0.01891765f, bogy2.transform.position.z);

                //collect starts
                GameObject[] gFind = GameObject.FindGameObjectsWithTag("star");
                // Every object tagged "star" within 1.5 units of the engine is counted.
                foreach(GameObject findStar in gFind)
				{
					// The distance is measured from the engine only, so the cars never collect
					// stars.
					float dstn = Vector3.Distance(findStar.transform.position, transform.position);
					if(dstn<1.5f)
					{
                        if(soundFlag==0)
						{
							SoundController.instance.StarCollectSound(findStar.transform);
						}
						
						// The count is saved on every pickup, because the HUD label reads the
						// saved value and not starPoint.
						starPoint = starPoint+1;
						
						// Moving the star down to y -2.2 puts it at least about 2.2 units below
						// the engine, which is beyond the 1.5 pickup radius. So each star counts
						// once per run. The reset button lifts all stars back up.
						findStar.transform.position = new Vector3(findStar.transform.position.x, -2.2f, findStar.transform.position.z);
						PlayerPrefs.SetInt("star_point", starPoint);
					}
				}
				//collect starts
				
				//change path
				if(dstns<0.2)
				{
					// An index moves on by at most one point per frame. On a very short segment a
					// body may need a few frames to work through its points.
					pathIndx = pathIndx+1;
				}
				
				if(dstns1<0.2)
				{
					pathIndx1 = pathIndx1+1;
				}
				
				if(dstns2<0.2)
				{
					pathIndx2 = pathIndx2+1;
				}

                //check des
                float dstns3 = Vector3.Distance(destination.transform.position, transform.position);
                // Reaching within 1.5 units of the destination sets pathIndx to pathLength. This
                // stops the movement block from the next frame and starts the end-of-path handling
                // below.
                if (dstns3 < 1.5f) {
                    pathIndx = pathLength;

                    missionComplete = 1;
                    completeWindow = true;
                    
                    // The star requirement equals the mission number. Example: mission 4 finished
                    // with 3 stars fails the check 3 < 4, so the result becomes 2, reached but
                    // short of stars.
                    if (missionNo == 1) {
                        if (starPoint<1) missionComplete = 2;
                    } else if (missionNo == 2) {
                        if (starPoint < 2) missionComplete = 2;
                    } else if (missionNo == 3) {
                        if (starPoint < 3) missionComplete = 2;
                    } else if (missionNo == 4) {
                        if (starPoint < 4) missionComplete = 2;
                    } else if (missionNo == 5) {
                        if (starPoint < 5) missionComplete = 2;
                    } else if (missionNo == 6) {
                        if (starPoint < 6) missionComplete = 2;
                    } else if (missionNo == 7) {
                        if (starPoint < 7) missionComplete = 2;
                    } else if (missionNo == 8) {
                        if (starPoint < 8) missionComplete = 2;
                    } else if (missionNo == 9) {
                        if (starPoint < 9) missionComplete = 2;
                    } else if (missionNo == 10) {
                        if (starPoint < 10) missionComplete = 2;
                    }
                }
                //check des
            }
            
            // This is reached either when the engine passes its last point or when it arrives at
            // the destination.
            if(pathIndx>=pathLength)
            {
                // Closed loop: restart from the first point so the train keeps circling. An open
                // track, or a loop that reached the destination (1 or 2), instead ends here and
                // switches back to the background music.
                if (cycle < 2 && missionComplete != 1 && missionComplete != 2)
                {
                    pathIndx = 0;
                }
                else
                {
                    if (soundFlag == 0) {
                        SoundController.instance.PlayBGSound();
                    }
                }

                // A result of 0 here means the path ran out without reaching the destination. On a
                // loop, pathIndx has just been set back to 0, so the window shows 3 or 4 while the
                // train keeps circling. If it later reaches the destination on a later lap, the
                // result is overwritten with 1 or 2.
                if (missionComplete == 0)
                {
                    missionComplete = 3;
                    completeWindow = true;
                    
                    // The star threshold is the same as in the destination check. Example: mission
                    // 2 ended with 1 star gives 4, and ended with 2 stars gives 3.
                    if (missionNo == 1) {
                        if (starPoint < 1) missionComplete = 4;
                    } else if (missionNo == 2) {
                        if (starPoint < 2) missionComplete = 4;
                    } else if (missionNo == 3) {
                        if (starPoint < 3) missionComplete = 4;
                    } else if (missionNo == 4) {
                        if (starPoint < 4) missionComplete = 4;
                    } else if (missionNo == 5) {
                        if (starPoint < 5) missionComplete = 4;
                    } else if (missionNo == 6) {
                        if (starPoint < 6) missionComplete = 4;
                    } else if (missionNo == 7) {
                        if (starPoint < 7) missionComplete = 4;
                    } else if (missionNo == 8) {
                        if (starPoint < 8) missionComplete = 4;
                    } else if (missionNo == 9) {
                        if (starPoint < 9) missionComplete = 4;
                    } else if (missionNo == 10) {
                        if (starPoint < 10) missionComplete = 4;
                    }
                }
            }
            
            // Each car wraps to the first point on a loop, independently of the engine, since each
            // car reaches the end of the track at its own time.
            if(pathIndx1>=pathLength && cycle<2)
            {
                pathIndx1 = 0;
            }
			
			if(pathIndx2>=pathLength && cycle<2)
            {
                pathIndx2 = 0;
            }
            
		}
	}


	void OnGUI()
    {
        // The screen size is read again on every GUI call, so button rectangles, which are all
        // fractions of the screen size, follow changes in resolution.
        scx = Screen.width;
        scy = Screen.height;
        
        GUI.skin = menuSkin;
        // The font is chosen by screen width: above 1000 pixels uses font3, 791 to 1000 uses
        // font2, and anything narrower uses font1. Example: a width of 800 selects font2.
        if(scx>1000) {
            GUI.skin.font = font3;
            GUI.skin.window.font = font3;
        }
            
        else if(scx>790) {
            GUI.skin.font = font2;
            GUI.skin.window.font = font2;
        }
            
        else {
            GUI.skin.font = font1;
            GUI.skin.window.font = font1;
        }

		//Play
		if(playflag==0
		&& Menu_track_script.trackIndx>2
		&& Menu_track_script.outOfWorld==0
		&& Menu_track_script.outOfRoad==0)
        {
			// The start button appears only before a run, and only when Menu_track_script's
			// trackIndx is above 2 and both its outOfWorld and outOfRoad are 0.
			if(GUI.Button(new Rect(scx*0.4f, 0, scx*0.15f, scy*0.13f), menuImage[0]))
            {
				trainPosition = transform;
				// The path length is the number of objects tagged "pathPoint", but each point is
				// looked up by the name TrackPoint1 to TrackPointN. The tagged objects must
				// therefore be named with numbers running from 1 up to their count, with no gaps.
				GameObject[] gg = GameObject.FindGameObjectsWithTag("pathPoint");
		        pathLength = gg.Length;
		        int stI = 0;
		        pathArray = new Transform[pathLength];
		        for(int l=0; l<pathLength; l++)
                {
		            stI = l+1;
		            pathArray[l] = GameObject.Find("TrackPoint"+stI).transform;
		        }
				// The view switches to the train camera and the track menu is hidden before
				// movement begins.
				mainCam.gameObject.SetActive(false);
				trainCam.gameObject.SetActive(true);
				
				trackMenu.active = false;
				playflag = 1;
				trainRunning = 1;

                if (soundFlag == 0) {
                    SoundController.instance.ButtonClickSound();
                }

                if (soundFlag == 0) {
                    SoundController.instance.TrainPlayBGSound();
                }
			}
		}
		
		if(playflag==1)
		{
			// Reset: clears the result and the path so Update goes idle, puts the engine and both
			// cars back to fixed start positions, lifts every star back to 0.54, restores the menu
			// camera and menu, and zeroes the saved star count.
			if(GUI.Button(new Rect(0, 0, scx*0.15f, scy*0.13f), menuImage[6]))
            {
				completeWindow = false;
				missionComplete = 0;
				pathArray = null;
				pathIndx = 0; pathIndx1 = 0; pathIndx2 = 0; pathLength = 0;
				// trainRunning is not cleared here. The start button sets it to 1 again on the
				// next run in any case.
				trainPosition.position = new Vector3(0.08318578f, 0.01891765f, 0.1266162f);
				trainPosition.rotation = new Quaternion(0, 90, 0, 90);
				bogy1.transform.position = new Vector3(-0.7452228f, 0.01254296f, 0.1266162f);
				bogy1.transform.rotation = new Quaternion(0, 90, 0, 90);
				bogy2.transform.position = new Vector3(-1.398751f, 0.01534823f, 0.1266162f);
				bogy2.transform.rotation = new Quaternion(0, 90, 0, 90);

                // The interstitial is shown only when the last result window was closed with TRY
                // AGAIN. A new ad is then requested so that the next reset has one ready.
                if (showedIntAd == 2) {
                    AdsController.ShowIntAds();
                    AdsController.ReqIntAds();
                    UnityAnalytics.MissionFailEvent();
                    showedIntAd = 0;
                }

                GameObject[] gFind = GameObject.FindGameObjectsWithTag("star");
                foreach(GameObject findStar in gFind)
                {
                    // Stars at y 0.54 are within pickup range of the engine again, so they can be
                    // collected on the next run.
                    findStar.transform.position = new Vector3(findStar.transform.position.x, 0.54f, findStar.transform.position.z);
                }
				
				trainCam.gameObject.SetActive(false);
				mainCam.gameObject.SetActive(true);
				trackMenu.active = true;
				playflag = 0;

                if (soundFlag == 0) {
                    SoundController.instance.PlayBGSound();
                }

				starPoint = 0;
				PlayerPrefs.SetInt("star_point", starPoint);
			}
            
            // Pause and resume share one rectangle. Pausing leaves pathArray and the indexes
            // untouched, so resuming continues from the same points.
            if(trainRunning==1)
            {
				if(GUI.Button(new Rect(scx*0.18f, 0, scx*0.15f, scy*0.13f), menuImage[5]))
				{
					trainRunning = 0;
                    if(soundFlag==0) {
                        SoundController.instance.PlayBGSound();
                    }
				}
            }else{
                //Play
                if(GUI.Button(new Rect(scx*0.18f, 0, scx*0.15f, scy*0.13f), menuImage[0]))
                {
                    trainRunning = 1;

                    if (soundFlag == 0) {
                        SoundController.instance.TrainPlayBGSound();
                    }
                }
            }

            // The star icon is drawn as a button with an empty style, so it only shows the image.
            // The number beside it comes from the saved "star_point" value.
            GUI.Button(new Rect(scx*0.47f, 0, scx*0.15f, scy*0.13f), starTexture, "");
            GUI.Label(new Rect(scx*0.43f, scy*0.015f, scx*0.15f, scy*0.11f), PlayerPrefs.GetInt("star_point").ToString());
			
            //Change Camera
			if(GUI.Button(new Rect(scx*0.85f, 0, scx*0.15f, scy*0.13f), menuImage[1]))
            {
				// The camera cycles through three views. Going from 0 to 1 yaws it -90 degrees and
				// moves it back 1.5 units, going from 1 to 2 yaws it 180 degrees and moves it back
				// 3 units, and going from 2 to 0 moves it forward 1.5 units and yaws it -90
				// degrees. Because Translate is in local space, the moves cancel out: 1.5 units
				// one way, then 3 units back along the opposite heading, then 1.5 units more.
				// After the third press the camera is back in its first pose.
				if(camerapoint==0)
				{
					trainCam.transform.Rotate(new Vector3(0,-90,0));
					trainCam.transform.Translate(new Vector3(0,0,-1.5f));
					camerapoint = 1;
				}else if(camerapoint==1)
				{
					trainCam.transform.Rotate(new Vector3(0,180,0));
					trainCam.transform.Translate(new Vector3(0,0,-3));
					camerapoint = 2;
				}else if(camerapoint==2)
				{
					trainCam.transform.Translate(new Vector3(0,0,1.5f));
					trainCam.transform.Rotate(new Vector3(0,-90,0));
					camerapoint = 0;
				}
			}
			
			if(completeWindow==true)
			{
            	string txx = "Complete";

				// Codes 2 to 4 all count as Failed. Code 1 is titled Complete.
				if(missionComplete>=2) txx = "Failed";

                // Background music is requested on every GUI frame for as long as the result
                // window is open.
                if (soundFlag == 0) {
                    SoundController.instance.PlayBGSound();
                }

            	GUI.Window(0, new Rect(scx*0.05f, scy*0.18f, scx*0.9f, scy*0.7f), CompleteWindow, "Mission [" +missionNo+ "] "+txx);
			}

            //Sound
            if(GUI.Button(new Rect(scx*0.67f, 0, scx*0.15f, scy*0.13f), menuImage[2]))
            {
                // The sound button plays the AudioSource on "Camera_f" only if it is not already
                // playing and sound is on.
                GameObject cfind = GameObject.Find("Camera_f");
                if(cfind.GetComponent<AudioSource>().isPlaying==false && soundFlag==0)
                {
                    cfind.GetComponent<AudioSource>().Play();
                }
            }
		}
		//Play
	}


	void SaveWindow(int windowID)
	{
		// Lists five save slots read from "ss_txt_1" to "ss_txt_5". Each row sits 0.135 of the
		// screen height below the one before, and an unset slot shows a placeholder label.
		for(int i=1;i<=5;i++)
        {
       		string savedText = PlayerPrefs.GetString("ss_txt_"+i);
       		if(savedText==string.Empty)
       		{
       			savedText = "-EMPTY SLOT-";
       		}
       		
       		if(GUI.Button(new Rect(scx*0.025f, scy*0.135f*i, scx*0.85f, scy*0.13f), savedText))
            {
       			
       		}
       	}
	}

	void CompleteWindow(int windowID)
    {
		// The window body is chosen by missionComplete. Code 5 matches no branch, but
		// completeWindow is already false by then, so the window is not drawn.
		if(missionComplete==1)
        {
			GUI.Box(new Rect(scx*0.05f, scy*0.15f, scx*0.8f, scy*0.3f), "!! Congratulation !!\nNew mission unlocked.");
			
			if(GUI.Button(new Rect(scx*0.25f, scy*0.55f, scx*0.4f, scy*0.12f), "PLAY NEXT"))
			{

            	UnityAd.instance.ShowAd();
				
            	UnityAnalytics.MissionSuccessEvent();

                if (lvl_name==1)
                {
                    // Zoo missions add a bonus of 10 on top of the stars collected, while city
                    // missions add only the stars. Example: a zoo mission finished with 4 stars
                    // raises ppStar by 14.
                    ppStar = ppStar + 10 + starPoint;
                } else
                {
                    ppStar = ppStar + starPoint;
                }

            	PlayerPrefs.SetInt("PPSTAR", ppStar);

				// The window is closed before the scene reloads, so it is not drawn again.
				missionComplete = 5;
				completeWindow = false;
            
				missionNo = missionNo+1;
                if (lvl_name == 0)
                {
                    // The unlock key only ever rises. Example: with 3 unlocked, finishing mission
                    // 3 stores 4, while replaying mission 1 makes missionNo 2, which leaves the
                    // stored 3 unchanged.
                    if (missionNo > missionUnlocked) PlayerPrefs.SetInt("city_miss", missionNo);

                    Application.LoadLevel("city_levels");
                } else if (lvl_name == 1)
                {
                    if (missionNo > missionUnlocked) PlayerPrefs.SetInt("zoo_miss", missionNo);
                    
                    Application.LoadLevel("zoo_levels");
                }

                if (soundFlag == 0) {
                    SoundController.instance.ButtonClickSound();
                }
			}
			
		}
		else if(missionComplete==2) {
            // The check mark is shown on the condition that was met and the X on the one that was
            // missed. The star count shown equals the mission number, matching the threshold
            // Update uses.
            if (missionNo == 1) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [1] Star.");
            } else if (missionNo == 2) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [2] Stars.");
            } else if (missionNo == 3) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [3] Stars.");
            } else if (missionNo == 4) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [4] Stars.");
            } else if (missionNo == 5) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [5] Stars.");
            } else if (missionNo == 6) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [6] Stars.");
            } else if (missionNo == 7) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [7] Stars.");
            } else if (missionNo == 8) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [8] Stars.");
            } else if (missionNo == 9) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [9] Stars.");
            } else if (missionNo == 10) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "✓- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [10] Stars.");
            }
			
			// TRY AGAIN only closes the window and sets showedIntAd to 2. The train stays where it
			// stopped until the reset button restarts the run, and that press shows the ad.
			if(GUI.Button(new Rect(scx*0.25f, scy*0.55f, scx*0.4f, scy*0.12f), "TRY AGAIN"))
			{
                if (soundFlag == 0) {
                    SoundController.instance.ButtonClickSound();
                }

				completeWindow = false;
				showedIntAd = 2;
			}
		}
		else if(missionComplete==3) {
            // Code 3: the path ran out short of the destination, but the star requirement was met.
            if (missionNo == 1) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\n✓- Collect minimum [1] Star.");
            } else if (missionNo == 2) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\n✓- Collect minimum [2] Stars.");
            } else if (missionNo == 3) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\n✓- Collect minimum [3] Stars.");
            } else if (missionNo == 4) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\n✓- Collect minimum [4] Stars.");
            } else if (missionNo == 5) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [5] Stars.");
            } else if (missionNo == 6) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [6] Stars.");
            } else if (missionNo == 7) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [7] Stars.");
            } else if (missionNo == 8) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [8] Stars.");
            } else if (missionNo == 9) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [9] Stars.");
            } else if (missionNo == 10) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\n✓- Collect minimum [10] Stars.");
            }
			
			if(GUI.Button(new Rect(scx*0.25f, scy*0.55f, scx*0.4f, scy*0.12f), "TRY AGAIN"))
			{
                if (soundFlag == 0) {
                    SoundController.instance.ButtonClickSound();
                }

				completeWindow = false;
				showedIntAd = 2;
			}
		}
		else if(missionComplete==4) {
            // Code 4: neither the destination nor the star requirement was reached.
            if (missionNo == 1) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [1] Star.");
            } else if (missionNo == 2) {
                    GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [2] Stars.");
            } else if (missionNo == 3) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [3] Stars.");
            } else if (missionNo == 4) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to "+msn_trgt[missionNo]+".\nX- Collect minimum [4] Stars.");
            } else if (missionNo == 5) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [5] Stars.");
            } else if (missionNo == 6) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [6] Stars.");
            } else if (missionNo == 7) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [7] Stars.");
            } else if (missionNo == 8) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [8] Stars.");
            } else if (missionNo == 9) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [9] Stars.");
            } else if (missionNo == 10) {
                GUI.Box(new Rect(scx * 0.05f, scy * 0.15f, scx * 0.8f, scy * 0.3f), "X- Go to " + msn_trgt[missionNo] + ".\nX- Collect minimum [10] Stars.");
            }
			
			if(GUI.Button(new Rect(scx*0.25f, scy*0.55f, scx*0.4f, scy*0.12f), "TRY AGAIN"))
			{
                if (soundFlag == 0) {
                    SoundController.instance.ButtonClickSound();
                }

				completeWindow = false;
				showedIntAd = 2;
			}
		}
		
	}//Complete Window

}//END

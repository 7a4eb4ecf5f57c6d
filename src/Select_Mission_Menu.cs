/*
 * Sets up the mission list for the area saved in lvl_name (city or zoo). It reads that area's
 * unlocked count, seeds the count to 1 on first run, and enables that many mission buttons. It
 * also shows the sound state as an icon. When a mission is picked, it stores the mission number
 * under the area's key and loads that area's scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Select_Mission_Menu : MonoBehaviour
{
    public Image soundImage;
    public Sprite[] soundSprites;

    public Button[] missionButtons;

    private int soundFlag;

    private int missionUnlocked;
    private int unlockedMissionCount;

    private int lvl_name;   //city:0 zoo:1

    void Awake()
    {
        soundFlag = PlayerPrefs.GetInt("sound", 0);

        lvl_name = PlayerPrefs.GetInt("lvl_name", 0);

        if(lvl_name == 0)
        {
            missionUnlocked = PlayerPrefs.GetInt("city_miss", 0);
            if (missionUnlocked == 0)
            {
                PlayerPrefs.SetInt("city_miss", 1);
            }
            // Reads the count again after seeding, so a first visit gets 1 rather than the 0 read
            // above.
            unlockedMissionCount = PlayerPrefs.GetInt("city_miss");
        }
        else if(lvl_name == 1)
        {
            missionUnlocked = PlayerPrefs.GetInt("zoo_miss", 0);
            if (missionUnlocked == 0)
            {
                PlayerPrefs.SetInt("zoo_miss", 1);
            }
            unlockedMissionCount = PlayerPrefs.GetInt("zoo_miss");
        }

        // soundSprites needs an entry for each sound flag value, 0 and 1.
        soundImage.GetComponent<Image>().sprite = soundSprites[soundFlag];

        Menu_track_script.trackIndx = 1;

        UnlockMissions();

        AdsController.ShowBanAds();
    }

    void Start()
    {
        
    }
    void Update()
    {
    }

    public void SoundOnOff()
    {
        SoundController.instance.ButtonClickSound();
        SoundController.instance.SoundOnOff();
        // Reads the flag back from SoundController after its toggle, so the icon matches the value
        // it just saved.
        soundFlag = SoundController.instance.sound;
        soundImage.GetComponent<Image>().sprite = soundSprites[soundFlag];
    }

    public void UnlockMissions()
    {
        // A count of 3, for example, enables buttons 0 to 2.
        for (int a = 0; a < unlockedMissionCount; a++)
        {
            // Only the first ten buttons can be enabled, however large the stored count is.
            if (a < 10)
            {
                missionButtons[a].interactable = true;
            }
        }

    }

	public void PlayCityMission(int missionNo)
	{
		SoundController.instance.ButtonClickSound ();
        if (lvl_name == 0)
        {
            PlayerPrefs.SetInt("city_miss_no", missionNo);
            SceneManager.LoadScene("city");
        }
        else if (lvl_name == 1)
        {
            PlayerPrefs.SetInt("zoo_miss_no", missionNo);
            SceneManager.LoadScene("zoo");
        }
    }
	public void BackMainMenu()
	{
		SoundController.instance.ButtonClickSound ();
        SceneManager.LoadScene("intro");
    }
}

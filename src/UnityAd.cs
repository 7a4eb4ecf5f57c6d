/*
 * Keeps one persistent Unity Ads object that initialises the ads service with the Android game id
 * and shows plain or rewarded video ads. A show or availability check retries initialisation when
 * no ad is ready and the service isn't initialised. Showing a plain ad resets GameController's
 * SHOWADCOUNT and sends an analytics event.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd : MonoBehaviour
{
    public static UnityAd instance;

	public string gameIdAndroid;
	public string gameIdIOS;

	private string gameId = string.Empty;

    public void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // Destroy takes effect at the end of the frame, so the rest of this Awake still runs
            // for the duplicate.
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);

		gameId = gameIdAndroid;
        if (!Advertisement.isInitialized)
        {
			Advertisement.Initialize(gameId);
        }
    }

    public void ShowAd()
    {
        Debug.Log("ShowAd: " + Advertisement.IsReady());
        if (Advertisement.IsReady())
        {
            // A plain ad shows only when SHOWADCOUNT is zero or more, and showing it resets the
            // count to 0.
            if (GameController.SHOWADCOUNT >= 0)
            {
                GameController.SHOWADCOUNT = 0;
                Advertisement.Show();
                UnityAnalytics.UnityAdShowing();
            }
        }
        else if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId);
        }
    }

    public bool IsRewardedAdAvailable()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            return true;
        }
        else if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(gameId);
        }

        return false;
    }

    public void ShowRewardedAd()
    {
        // The outcome goes to HandleShowResult, which only logs it.
        var options = new ShowOptions { resultCallback = HandleShowResult };

        Advertisement.Show("rewardedVideo", options);
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

}

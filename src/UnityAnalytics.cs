/*
 * Sends custom events through Unity Analytics. Each method builds a one-entry dictionary and posts
 * it under a fixed event name. The three mission-end methods share "GameOver" and differ only in
 * the Gameover value, level starts share "PlayLevel", and ad shows share "ShowingdAd" with the ad
 * network as the value, so one event can be split by its parameter.
 */
using UnityEngine;
using UnityEngine.Analytics;

using System.Collections.Generic;

public static class UnityAnalytics
{
    /// <summary>
    /// Mission end
    /// </summary>
    public static void MissionSuccessEvent()
    {
        string customEventName = "GameOver";
        var eventData = new Dictionary<string, object>();
        eventData.Add("Gameover", "success");
        Analytics.CustomEvent(customEventName, eventData);
    }
    public static void MissionFailEvent()
    {
        string customEventName = "GameOver";
        var eventData = new Dictionary<string, object>();
        eventData.Add("Gameover", "fail");
        Analytics.CustomEvent(customEventName, eventData);
    }
    public static void MissionExitEvent()
    {
        string customEventName = "GameOver";
        var eventData = new Dictionary<string, object>();
        eventData.Add("Gameover", "exit");
        Analytics.CustomEvent(customEventName, eventData);
    }

    /// <summary>
    /// Start Level 
    /// </summary>
    public static void PlayCityEvent()
    {
        // Uses the same event name as PlayZooEvent; only the LevelName value tells city from zoo.
        string customEventName = "PlayLevel";
        var eventData = new Dictionary<string, object>();
        eventData.Add("LevelName", "city");
        Analytics.CustomEvent(customEventName, eventData);
    }
    public static void PlayZooEvent()
    {
        string customEventName = "PlayLevel";
        var eventData = new Dictionary<string, object>();
        eventData.Add("LevelName", "zoo");
        Analytics.CustomEvent(customEventName, eventData);
    }

    /// <summary>
    /// Mission No.
    /// </summary>
    public static void CityMissionNo(string missNo)
    {
        // The mission number is sent as a string, so callers convert it first. City and zoo
        // numbers go to separate events rather than one event with an area field.
        string customEventName = "CityMissionNo";
        var eventData = new Dictionary<string, object>();
        eventData.Add("Mission", missNo);
        Analytics.CustomEvent(customEventName, eventData);
    }
    public static void ZooMissionNo(string missNo)
    {
        string customEventName = "ZooMissionNo";
        var eventData = new Dictionary<string, object>();
        eventData.Add("Mission", missNo);
        Analytics.CustomEvent(customEventName, eventData);
    }


    /// <summary> 
    /// Ad Showing
    /// </summary>
    public static void UnityAdShowing()
    {
        // UnityAd.ShowAd calls this right after it shows a plain ad.
        string customEventName = "ShowingdAd";
        var eventData = new Dictionary<string, object>();
        eventData.Add("AdType", "Unity");
        Analytics.CustomEvent(customEventName, eventData);
    }

    public static void AdmobAdShowing()
    {
        string customEventName = "ShowingdAd";
        var eventData = new Dictionary<string, object>();
        eventData.Add("AdType", "Admob");
        Analytics.CustomEvent(customEventName, eventData);
    }
}

// Stand-in for the ad service's AdsManager: no ad is shown, each call logs what would have been shown.
using UnityEngine;

public class AdsManager
{
    static AdsManager instance = new AdsManager();

    public static AdsManager GetInstance() => instance;
    public void InitiateAds() => Debug.Log("ads: initiated");
    public static void OnEnable() => Debug.Log("ads: enabled");
    public static void ShowBannerAd() => Debug.Log("ads: banner shown");
    public static void ShowBannerBC() => Debug.Log("ads: BC banner shown");
    public static void ShowAd() => Debug.Log("ads: interstitial shown");
    public static void ShowMoreGames() => Debug.Log("ads: more games shown");
    public static void ShowRate() => Debug.Log("ads: rate page shown");

    // The quit dialog's Quit button calls it: the game quits.
    public static void Update() => Application.Quit();
}

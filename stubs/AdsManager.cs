// Stand-in for the ads plug-in's AdsManager. No ad network here: it keeps what was asked and prints
// each request as a line.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public string bannerId, interstitialId;
    public bool bannerShown, interstitialLoaded;

    public void InitAdmob(string bannerId, string interstitialId)
    {
        this.bannerId = bannerId;
        this.interstitialId = interstitialId;
        Debug.Log($"ads: init banner {bannerId}, interstitial {interstitialId}");
    }

    public void ShowBannerAtBottom()
    {
        bannerShown = true;
        Debug.Log("ads: banner shown at bottom");
    }

    public void HideBanner()
    {
        bannerShown = false;
        Debug.Log("ads: banner hidden");
    }

    public void LoadInterstitial()
    {
        interstitialLoaded = true;
        Debug.Log("ads: interstitial loaded");
    }

    public void ShowInterstitial() => Debug.Log("ads: interstitial shown");
}

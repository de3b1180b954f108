/*
 * Sets normal time scale, then initializes ads with the inspector IDs, shows a bottom banner and
 * preloads an interstitial.
 */
using UnityEngine;

public class AdInitialization : MonoBehaviour {

[SerializeField]
private string BannerId;
[SerializeField]
private string InterstitialId;

// Use this for initialization
void Awake () {
        Time.timeScale = 1f;

        AdsManager.Instance.InitAdmob (BannerId, InterstitialId);
        AdsManager.Instance.ShowBannerAtBottom ();
        AdsManager.Instance.LoadInterstitial ();
    }
}

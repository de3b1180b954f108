/*
 * Drives the main-menu buttons: toggles the info panel against the button group, starts endless or
 * mission play with ad calls, and quits.
 */
using UnityEngine;

public class MenuGUI : MonoBehaviour {

	public GameObject infoBtn;
	public GameObject info;
	public GameObject btns;
	public AudioClip infobtnsound;

	// Use this for initialization
	void Start () {
		info.SetActive(false);

		// Resets time scale only when this is scene index 0, so a timeScale of 0 carried over from
		// a paused scene does not freeze the menu.
		if (Application.loadedLevel == 0)
		{
			Time.timeScale = 1;
		}

	}

	public void InfoBox(){
		infoBtn.SetActive(false);
		btns.SetActive(false);
		info.SetActive (true);
		GetComponent<AudioSource> ().PlayOneShot (infobtnsound);
	}

	public void ExitInfoBox(){
		infoBtn.SetActive(true);
		btns.SetActive(true);
		info.SetActive (false);
		GetComponent<AudioSource> ().PlayOneShot (infobtnsound);
	}
	public void PlayEndless()
	{
		AdsManager.Instance.HideBanner ();
		Application.LoadLevel (1);
	}
	public void PlayMission()
	{
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("Levelscene");
	}
	public void Exit()
	{
		Application.Quit();
	}
}

/*
 * Handles in-game pause, resume and scene-navigation buttons by toggling pausebtn and pausepannel
 * and freezing gameplay through Time.timeScale set to 0.
 */
using UnityEngine;

public class GUI : MonoBehaviour {

	public GameObject pausebtn;

	public GameObject pausepannel;

    public GameObject hideInst;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Escape pauses like OnPause but shows no interstitial; GetKey stays true while the key is
		// held, so this repeats every frame.
		if (Input.GetKey(KeyCode.Escape)){
			pausebtn.SetActive(false);
			pausepannel.SetActive(true);
			Time.timeScale = 0;
		}
	}
	public void Exit()
	{
		Application.LoadLevel(0);
	}

    public void HideInstruction()
    {
        hideInst.SetActive(false);
    }
	public void PlayAgain()
	{
		// Always loads build index 1, whichever scene is current.
		Application.LoadLevel(1);
	}
	public void NextLevel()
	{
		Application.LoadLevel("Levelscene");
	}


	//pause & resume
	public void OnPause(){
		AdsManager.Instance.ShowInterstitial ();
		pausebtn.SetActive(false);
		pausepannel.SetActive(true);
		Time.timeScale = 0;
	}

	public void OnResume(){
		pausebtn.SetActive(true);
		pausepannel.SetActive(false);
		Time.timeScale = 1;
	}

	public void More(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Games&hl=en");
	}
}

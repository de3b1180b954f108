/*
 * Keeps the score for a timed level. Collisions with tagged objects change the score or end the
 * game. Each frame the score is written to the PlayerPrefs key "Score1", copied into several Text
 * fields and used to raise "HighScore1". A countdown runs in Update. Reaching scoreTarget shows an
 * AdsManager interstitial, marks the next level unlocked and freezes time; the countdown reaching
 * zero first shows the game-over panel instead. Start publishes the instance in scCollision, and a
 * coroutine turns on SpawmPoint.startegssfalling after the instruction screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LuckScore : MonoBehaviour {

	/// <summary>
	/// Static handle to an instance, assigned in Start; the last instance to start wins.
	/// </summary>
	public static LuckScore scCollision;      

	public int score;                        

	public GameObject scoreAnimation;

	public int highScore;

	public Text scoreText;                

	public Text CscoreText;

	public Text gameoverscoreText;

	public Text highText;

	Animator anim;

	public AudioClip EggCatch;

	public AudioClip gameoversound;

	public GameObject gameover;

	/// <summary>
	/// Whole seconds left: timer truncated toward zero each frame, then displayed and tested for
	/// zero.
	/// </summary>
	int timers;

	/// <summary>
	/// Countdown in seconds, reduced by scaled delta time, so it stops while timeScale is 0.
	/// </summary>
	public float timer = 10f;

	public float scoreTarget;

	public GameObject LevelInstruction;

	public GameObject LevelComp;

	public GameObject gameoverPannel;

	public GameObject bGSound;

	/// <summary>
	/// Set by whichever ending fires first, either the target branch or the time-out branch; both
	/// require it false, so after either one runs neither runs again.
	/// </summary>
	public bool adLock;

	public Text text;

	void Start () {
			score = 0;
			PlayerPrefs.SetInt("Score1",0);
			StartCoroutine (InstructionTime ());
			scCollision = this;                     

			// Build index 1 turns spawning on at once rather than waiting the four seconds of
			// InstructionTime.
			if (Application.loadedLevel == 1) {
					score = 0;
					PlayerPrefs.SetInt ("Score1", 0);
					SpawmPoint.startegssfalling = true;
				} else {
					// Score1 was set to 0 at the top of Start, so this reads 0 and score stays 0.
					score = PlayerPrefs.GetInt ("Score1", 0) / 10;
	
				}
			highScore = PlayerPrefs.GetInt("HighScore1", 0);
                                                                                
			// These lookups replace any Text assigned in the inspector; a missing object name
			// makes GetComponent throw a NullReferenceException.
			scoreText = GameObject.Find("scoreText").GetComponent<Text>();
		 
			CscoreText = GameObject.Find("scoreTexts").GetComponent<Text>();

			gameoverscoreText = GameObject.Find("gameoverscoreTexts").GetComponent<Text>();

			highText = GameObject.Find("hScoreText").GetComponent<Text>();

	}

	void Update(){
		// The texts show Score1 before score is written back, so they lag one frame: a catch
		// taking score from 4 to 5 still shows 4 that frame.
		scoreText.text = "" + PlayerPrefs.GetInt ("Score1", 0);
		CscoreText.text = "  " + PlayerPrefs.GetInt ("Score1", 0);
		gameoverscoreText.text = "  " + PlayerPrefs.GetInt ("Score1", 0);
		PlayerPrefs.SetInt ("Score1", score);
		// With >= a tie rewrites the same value; otherwise HighScore1 rises to the current score.
		if (PlayerPrefs.GetInt ("Score1", 0) >= PlayerPrefs.GetInt ("HighScore1", 0)) {
			PlayerPrefs.SetInt ("HighScore1", score);
		}

		highText.text = "  " + PlayerPrefs.GetInt ("HighScore1", 0);

				text.text = "Time  " + timers;
				// timer starts at 10, so after about 9 s it is 0.99 and timers truncates to 0,
				// which is when the time-out branch can fire.
				timer -= Time.deltaTime;
				timers =(int) timer;
		

         // Checked before the time-out test, so reaching the target in the same frame sets adLock
         // first and blocks the game-over path.
         if (score >= scoreTarget) {
			if (!adLock) {
				AdsManager.Instance.ShowInterstitial ();
				adLock = true;
				Debug.Log ("Trget Acheived");
				LevelComp.SetActive (true);
				UnityEngine.Time.timeScale = 0f;


					// Each level named "lN" from l1 to l23 stores 1 under "l(N+1)"; any other
					// scene name unlocks nothing.
					if (Application.loadedLevelName == "l1") {
						PlayerPrefs.SetInt("l2",1);
					}
					if (Application.loadedLevelName == "l2") {
						PlayerPrefs.SetInt("l3",1);
					}
					if (Application.loadedLevelName == "l3") {
						PlayerPrefs.SetInt("l4",1);
					}
					if (Application.loadedLevelName == "l4") {
						PlayerPrefs.SetInt("l5",1);
					}
					if (Application.loadedLevelName == "l5") {
						PlayerPrefs.SetInt("l6",1);
					}
					if (Application.loadedLevelName == "l6") {
						PlayerPrefs.SetInt("l7",1);
					}
					if (Application.loadedLevelName == "l7") {
						PlayerPrefs.SetInt("l8",1);
					}
					if (Application.loadedLevelName == "l8") {
						PlayerPrefs.SetInt("l9",1);
					}
					if (Application.loadedLevelName == "l9") {
						PlayerPrefs.SetInt("l10",1);
					}
					if (Application.loadedLevelName == "l10") {
						PlayerPrefs.SetInt("l11",1);
					}
					if (Application.loadedLevelName == "l11") {
						PlayerPrefs.SetInt("l12",1);
					}
					if (Application.loadedLevelName == "l12") {
						PlayerPrefs.SetInt("l13",1);
					}
					if (Application.loadedLevelName == "l13") {
						PlayerPrefs.SetInt("l14",1);
					}
					if (Application.loadedLevelName == "l14") {
						PlayerPrefs.SetInt("l15",1);
					}
					if (Application.loadedLevelName == "l15") {
						PlayerPrefs.SetInt("l16",1);
					}
					if (Application.loadedLevelName == "l16") {
						PlayerPrefs.SetInt("l17",1);
					}
					if (Application.loadedLevelName == "l17") {
						PlayerPrefs.SetInt("l18",1);
					}
					if (Application.loadedLevelName == "l18") {
						PlayerPrefs.SetInt("l19",1);
					}
					if (Application.loadedLevelName == "l19") {
						PlayerPrefs.SetInt("l20",1);
					}
					if (Application.loadedLevelName == "l20") {
						PlayerPrefs.SetInt("l21",1);
					}
					if (Application.loadedLevelName == "l21") {
						PlayerPrefs.SetInt("l22",1);
					}
					if (Application.loadedLevelName == "l22") {
						PlayerPrefs.SetInt("l23",1);
					}
					if (Application.loadedLevelName == "l23") {
						PlayerPrefs.SetInt("l24",1);
					}
				}
			} if (timers == 0 && score != scoreTarget && !adLock) {
				AdsManager.Instance.ShowInterstitial ();
				gameoverPannel.SetActive (true);
				bGSound.SetActive (false);
				adLock = true;
				UnityEngine.Time.timeScale = 0f;
			}
		}

	/// <summary>
	/// Scores by tag: ScoreCube +1, DesiEgg +2, PowerPlay +3, GE +5. EnemyCube ends the game. Each
	/// handled object is destroyed. Sounds need an AudioSource on this object, and the score
	/// reaches PlayerPrefs only on the next Update.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll)
	{
		
		if(coll.gameObject.tag == "ScoreCube")
		{
			Debug.Log ("Heloo Score Collision Occur");
			GetComponent<AudioSource>().PlayOneShot(EggCatch,1f); 
			score++; 
			Destroy(coll.gameObject);

			
		}
		if (coll.gameObject.tag == "EnemyCube") {
			AdsManager.Instance.ShowInterstitial ();
			GetComponent<AudioSource> ().PlayOneShot (gameoversound, 1f);

			Debug.Log ("Heloo Destroy Collision Occur");

			bGSound.SetActive (false);

			gameover.SetActive (true);

			Destroy (coll.gameObject);

			StartCoroutine (waitime ());
		}

		if(coll.gameObject.tag == "DesiEgg")
		{

			Debug.Log ("Heloo Desi Egg Collision Occur");
			GetComponent<AudioSource>().PlayOneShot(EggCatch,1f);
			score+=2;
			Destroy(coll.gameObject);

			
		}
		if(coll.gameObject.tag == "GE"){
			
			score += 5;
			GetComponent<AudioSource>().PlayOneShot(EggCatch,1f);
			Destroy(coll.gameObject);
		}

		if(coll.gameObject.tag == "PowerPlay"){
			score += 3;
			Destroy(coll.gameObject);
		}
		
		
	}
	/// <summary>
	/// Waits 0.2 s of scaled time after an enemy hit before freezing, so the game keeps running for
	/// that moment.
	/// </summary>
	IEnumerator waitime(){

		yield return new WaitForSeconds (0.2f);

		UnityEngine.Time.timeScale = 0f;

	}

	/// <summary>
	/// Shows the instruction object for 4 seconds, then enables spawning through the static flag
	/// that SpawmPoint reads.
	/// </summary>
	IEnumerator InstructionTime()
	{
		LevelInstruction.SetActive(true);
		yield return new WaitForSeconds(4);
		SpawmPoint.startegssfalling = true;
		LevelInstruction.SetActive(false);
	}
}

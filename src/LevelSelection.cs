/*
 * Shows which of 24 levels are open and opens a level when its button is pressed. Start reads the
 * integer flags "l1" to "l24" from PlayerPrefs and gives each level image one of two sprites.
 * LevelAc later reads the same flags to decide whether to load the scene of the same name. The two
 * methods share only the stored flags, so an entry that reads 1 is shown with scektexture and can
 * be loaded. Escape returns to the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {

    /// <summary>
    /// Sprite for levels 2 to 24 whose stored flag is anything other than 1, including a key that
    /// was never saved.
    /// </summary>
    public Sprite Kilttexture;
    /// <summary>
    /// Sprite for level 1 in every case, and for any other level whose stored flag equals 1.
    /// </summary>
    public Sprite scektexture;
    /// <summary>
    /// Level images by index, where index n shows level n+1. Start writes indices 0 to 23, so fewer
    /// than 24 elements makes it throw IndexOutOfRangeException at the first missing index and
    /// leaves the later images unchanged.
    /// </summary>
    public Image[] leveller;
    public Text[] textNum;
    public Text[] lockNum;
	
    /// <summary>
    /// Runs once when the scene starts, so a flag saved while this screen is open shows only after
    /// the scene loads again. PlayerPrefs.GetInt returns 0 for a missing key, so with no saved
    /// flags every level after the first shows Kilttexture.
    /// </summary>
    void Start()
    {
        // Both branches assign scektexture, so level 1 looks open whatever "l1" holds; this
        // matches LevelAc, which loads "l1" without reading the flag.
        if (PlayerPrefs.GetInt("l1") == 0)
        {
            leveller[0].sprite = scektexture;
        }
        else
        {
            leveller[0].sprite = scektexture;
        }
        //level2
        if (PlayerPrefs.GetInt("l2") == 1)
        {
            // Only an exact 1 counts as open: with "l2" stored as 1 this image gets scektexture,
            // while 0, a missing key or a value such as 2 falls through to Kilttexture.
            leveller[1].sprite = scektexture;
        }
        else
        {
            leveller[1].sprite = Kilttexture;
        }
        //level3
        if (PlayerPrefs.GetInt("l3") == 1)
        {
            leveller[2].sprite = scektexture;
        }
        else
        {
            leveller[2].sprite = Kilttexture;
        }
        //Level4
        if (PlayerPrefs.GetInt("l4") == 1)
        {
            // Each following block repeats this pattern with the key number one above the array
            // index, so "l4" drives leveller[3].
            leveller[3].sprite = scektexture;
        }
        else
        {
            leveller[3].sprite = Kilttexture;
        }
        //level5
        if (PlayerPrefs.GetInt("l5") == 1)
        {
            leveller[4].sprite = scektexture;
        }
        else
        {
            leveller[4].sprite = Kilttexture;
        }
        //level6
        if (PlayerPrefs.GetInt("l6") == 1)
        {
            leveller[5].sprite = scektexture;
        }
        else
        {
            leveller[5].sprite = Kilttexture;
        }
        //level7
        if (PlayerPrefs.GetInt("l7") == 1)
        {
            leveller[6].sprite = scektexture;
        }
        else
        {
            leveller[6].sprite = Kilttexture;
        }
        //level8
        if (PlayerPrefs.GetInt("l8") == 1)
        {
            leveller[7].sprite = scektexture;
        }
        else
        {
            leveller[7].sprite = Kilttexture;
        }
        //level9
        if (PlayerPrefs.GetInt("l9") == 1)
        {
            leveller[8].sprite = scektexture;
        }
        else
        {
            leveller[8].sprite = Kilttexture;
        }
        //level10
        if (PlayerPrefs.GetInt("l10") == 1)
        {
            // From level 10 the key gains a second digit, "l10", while the index is 9; "l1" and
            // "l10" are separate PlayerPrefs keys.
            leveller[9].sprite = scektexture;
        }
        else
        {
            leveller[9].sprite = Kilttexture;
        }
        //level11
        if (PlayerPrefs.GetInt("l11") == 1)
        {
            leveller[10].sprite = scektexture;
        }
        else
        {
            leveller[10].sprite = Kilttexture;
        }
        //level12
        if (PlayerPrefs.GetInt("l12") == 1)
        {
            leveller[11].sprite = scektexture;
        }
        else
        {
            leveller[11].sprite = Kilttexture;
        }
        //level13
        if (PlayerPrefs.GetInt("l13") == 1)
        {
            leveller[12].sprite = scektexture;
        }
        else
        {
            leveller[12].sprite = Kilttexture;
        }
        //level14
        if (PlayerPrefs.GetInt("l14") == 1)
        {
            leveller[13].sprite = scektexture;
        }
        else
        {
            leveller[13].sprite = Kilttexture;
        }
        //level15
        if (PlayerPrefs.GetInt("l15") == 1)
        {
            leveller[14].sprite = scektexture;
        }
        else
        {
            leveller[14].sprite = Kilttexture;
        }
        //level16
        if (PlayerPrefs.GetInt("l16") == 1)
        {
            leveller[15].sprite = scektexture;
        }
        else
        {
            leveller[15].sprite = Kilttexture;
        }
        //level17
        if (PlayerPrefs.GetInt("l17") == 1)
        {
            leveller[16].sprite = scektexture;
        }
        else
        {
            leveller[16].sprite = Kilttexture;
        }
        //level18
        if (PlayerPrefs.GetInt("l18") == 1)
        {
            leveller[17].sprite = scektexture;
        }
        else
        {
            leveller[17].sprite = Kilttexture;
        }
        //level19
        if (PlayerPrefs.GetInt("l19") == 1)
        {
            leveller[18].sprite = scektexture;
        }
        else
        {
            leveller[18].sprite = Kilttexture;
        }
        //level20
        if (PlayerPrefs.GetInt("l20") == 1)
        {
            leveller[19].sprite = scektexture;
        }
        else
        {
            leveller[19].sprite = Kilttexture;
        }
        //level21
        if (PlayerPrefs.GetInt("l21") == 1)
        {
            // Levels 21 to 24 use indices 20 to 23, the highest indices that Start touches.
            leveller[20].sprite = scektexture;
        }
        else
        {
            leveller[20].sprite = Kilttexture;
        }
        //level22
        if (PlayerPrefs.GetInt("l22") == 1)
        {
            leveller[21].sprite = scektexture;
        }
        else
        {
            leveller[21].sprite = Kilttexture;
        }
        //level23
        if (PlayerPrefs.GetInt("l23") == 1)
        {
            leveller[22].sprite = scektexture;
        }
        else
        {
            leveller[22].sprite = Kilttexture;
        }
        //level24
        if (PlayerPrefs.GetInt("l24") == 1)
        {
            // Last entry: leveller[23] for "l24". Elements past index 23 keep whatever sprite they
            // had in the scene.
            leveller[23].sprite = scektexture;
        }
        else
        {
            leveller[23].sprite = Kilttexture;
        }
    }

    /// <summary>
    /// Takes a level key string. It hides the banner first, then tests the argument against "l1" to
    /// "l24" with independent if statements; since these strings all differ, at most one block
    /// runs. The argument is both the PlayerPrefs key and the scene name, so each scene must be
    /// named exactly like its key. Any other string, including null, matches nothing, and only the
    /// banner is hidden.
    /// </summary>
    public void LevelAc(string kancicilevel)
    {
		// The banner is hidden before any check, so it stays hidden even when the level turns out
		// to be locked and nothing loads.
		AdsManager.Instance.HideBanner ();

		if (kancicilevel == "l1")
        {
            // Level 1 loads without reading any flag.
            Application.LoadLevel(kancicilevel);
        }
		//level2
		if (kancicilevel == "l2")
        {
            // Levels 2 to 24 load only when their flag reads exactly 1, the same test Start uses
            // to pick scektexture, so a level drawn with Kilttexture stays closed.
            if (PlayerPrefs.GetInt("l2") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level is lock");
        }
        //level3
        if (kancicilevel == "l3")
        {
            // A locked level only logs a message to the console; beyond the banner being hidden,
            // nothing changes on screen.
            if (PlayerPrefs.GetInt("l3") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level4
        if (kancicilevel == "l4")
        {
            if (PlayerPrefs.GetInt("l4") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level5
        if (kancicilevel == "l5")
        {
            if (PlayerPrefs.GetInt("l5") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level6
        if (kancicilevel == "l6")
        {
            if (PlayerPrefs.GetInt("l6") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level7
        if (kancicilevel == "l7")
        {
            if (PlayerPrefs.GetInt("l7") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level8
        if (kancicilevel == "l8")
        {
            if (PlayerPrefs.GetInt("l8") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level9
        if (kancicilevel == "l9")
        {
            if (PlayerPrefs.GetInt("l9") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level10
        if (kancicilevel == "l10")
        {
            // Example: LevelAc("l10") skips the nine earlier blocks, finds "l10" stored as 1 and
            // loads the scene named l10. With the key unsaved, GetInt gives 0 and only the message
            // prints.
            if (PlayerPrefs.GetInt("l10") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level11
        if (kancicilevel == "l11")
        {
            if (PlayerPrefs.GetInt("l11") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level12
        if (kancicilevel == "l12")
        {
            if (PlayerPrefs.GetInt("l12") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level13
        if (kancicilevel == "l13")
        {
            if (PlayerPrefs.GetInt("l13") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level14
        if (kancicilevel == "l14")
        {
            if (PlayerPrefs.GetInt("l14") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level15
        if (kancicilevel == "l15")
        {
            if (PlayerPrefs.GetInt("l15") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level16
        if (kancicilevel == "l16")
        {
            if (PlayerPrefs.GetInt("l16") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level17
        if (kancicilevel == "l17")
        {
            if (PlayerPrefs.GetInt("l17") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level18
        if (kancicilevel == "l18")
        {
            if (PlayerPrefs.GetInt("l18") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level19
        if (kancicilevel == "l19")
        {
            if (PlayerPrefs.GetInt("l19") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        //level20
        if (kancicilevel == "l20")
        {
            if (PlayerPrefs.GetInt("l20") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        // From here the blocks carry no level comment but follow the same check, covering levels
        // 21 to 24.
        if (kancicilevel == "l21")
        {
            if (PlayerPrefs.GetInt("l21") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        if (kancicilevel == "l22")
        {
            if (PlayerPrefs.GetInt("l22") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        if (kancicilevel == "l23")
        {
            if (PlayerPrefs.GetInt("l23") == 1)
            {
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
        if (kancicilevel == "l24")
        {
            if (PlayerPrefs.GetInt("l24") == 1)
            {
                // Last level; there is no block beyond "l24", so a key such as "l25" loads
                // nothing.
                Application.LoadLevel(kancicilevel);
            }
            else
                print("Level fail");
        }
    }

    /// <summary>
    /// Checked every frame; GetKey is true for each frame Escape is held, so the load of build
    /// index 0 is requested repeatedly until the scene changes.
    /// </summary>
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }
    }
}

// Each job of the program, played through the example's scenes as a player would.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test and the constructor reboots the engine, so each test
/// starts at the menu with empty prefs. The tests run one at a time because the engine's state is
/// static.
/// </summary>
public class Jobs
{
    readonly StringWriter output = new StringWriter();

    public Jobs()
    {
        Console.SetOut(output);
        Boot();
    }

    static void Boot()
    {
        // Engine.Boot leaves this static flag alone, so it is reset here; otherwise a falling
        // state would carry over from the last test.
        SpawmPoint.startegssfalling = false;
        Engine.Boot(Scenes.BuildList, 0);
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Host.Do(command);
    }

    /// <summary>What the program printed since the last call.</summary>
    string Printed()
    {
        var text = output.ToString();
        // Clearing the buffer makes each check see only what was printed since the last call; a
        // bare Printed() call discards earlier lines.
        output.GetStringBuilder().Clear();
        return text;
    }

    static bool Active(string name) => GameObject.Find(name) != null;
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static LuckScore Round => GameObject.Find("cube").GetComponent<LuckScore>();
    static GameObject[] Eggs => Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
    /// <summary>
    /// Each call builds a fresh prefab outside the scene and clones it into place; the clone gets
    /// Awake at once and Start in the next frame.
    /// </summary>
    static GameObject Drop(string tag, float x, float y) => UnityEngine.Object.Instantiate(Scenes.Egg(tag), new Vector3(x, y, 0), new Quaternion());
    /// <summary>
    /// Each swipe moves the basket 2 along x. Three Lefts take it from 0 to -6, where several tests
    /// drop eggs onto it.
    /// </summary>
    const string Left = "swipe 300 0 100 0", Right = "swipe 100 0 300 0";

    [Fact]
    public void MenuOpensInfoAndStartsTheGame()
    {
        Do("tap MenuGUI.InfoBox");
        Assert.True(Active("info"));
        Assert.False(Active("btns") || Active("infoBtn"));
        Assert.Contains("sound: info", Printed());
        Do("tap MenuGUI.ExitInfoBox");
        Assert.False(Active("info"));
        Assert.True(Active("btns") && Active("infoBtn"));
        Assert.Contains("sound: info", Printed());
        Do("tap MenuGUI.Exit");
        // Exit only sets Engine.Quit, and the test keeps calling Host.Do directly, so frames go on
        // even though the host's loop would stop.
        Assert.True(Engine.Quit);
        Do("tap MenuGUI.PlayEndless");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(AdsManager.Instance.bannerShown);
        Do("tap GUI.Exit", "tap MenuGUI.PlayMission");
        Assert.Equal("Levelscene", Application.loadedLevelName);
        Assert.Contains("ads: interstitial shown", Printed());
    }

    [Fact]
    public void LoadingTheMenuUndoesAPauseAndStartsAds()
    {
        Do("tap MenuGUI.PlayEndless", "tap GUI.OnPause");
        Assert.Equal(0, Time.timeScale);
        // A fresh AdsManager, so the values checked below come only from the menu scene that Exit
        // loads.
        AdsManager.Instance = new AdsManager();
        Do("tap GUI.Exit");
        var ads = AdsManager.Instance;
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(("menu-banner", "menu-interstitial", true, true), (ads.bannerId, ads.interstitialId, ads.bannerShown, ads.interstitialLoaded));
    }

    [Fact]
    public void PickerOpensOnlySavedLevels()
    {
        PlayerPrefs.SetInt("l2", 1);
        PlayerPrefs.SetInt("l3", 1);
        Do("tap MenuGUI.PlayMission", "wait 0.02");
        for (int n = 1; n <= 24; n++)
            Assert.Equal(n <= 3 ? "open" : "locked", GameObject.Find("level" + n).GetComponent<Image>().sprite.name);
        Do("tap LevelSelection.LevelAc l4");
        Assert.Equal("Levelscene", Application.loadedLevelName);
        Assert.Contains("Level fail", Printed());
        Do("key Escape");
        Assert.Equal(0, Application.loadedLevel);
        Do("tap MenuGUI.PlayMission", "tap LevelSelection.LevelAc l3");
        Assert.Equal("l3", Application.loadedLevelName);
        Assert.False(AdsManager.Instance.bannerShown);
    }

    [Fact]
    public void CaughtEggsScoreByTag()
    {
        Do("tap MenuGUI.PlayEndless", Left, Left, Left);
        Assert.True(SpawmPoint.startegssfalling);
        int score = 0;
        // Points per tag are 1, 2, 3 and 5, which add up to the 11 shown by the texts below.
        foreach (var (tag, points) in new[] { ("ScoreCube", 1), ("DesiEgg", 2), ("PowerPlay", 3), ("GE", 5) })
        {
            Printed();
            // The egg starts 1.5 above the basket at y -4, so it must fall 0.5 before the boxes
            // overlap. At 9.81 per s² and 0.02 s frames that takes 16 frames, within the 25 of
            // "wait 0.5".
            var egg = Drop(tag, -6, -2.5f);
            Do("wait 0.5");
            Assert.Equal(score += points, Round.score);
            Assert.DoesNotContain(egg, Engine.Objects);
            Assert.Equal(tag != "PowerPlay", Printed().Contains("sound: egg catch"));
        }
        Assert.Equal(("11", "  11"), (Text("scoreText"), Text("hScoreText")));
        // Endless gives 60 s, and only about 109 frames (2.18 s) have run since it loaded, so the
        // timer still reads in the fifties.
        Assert.Matches("^Time  5[0-9]$", Text("timeText"));
    }

    [Fact]
    public void ReachingTheTargetOpensTheNextLevel()
    {
        Do("tap MenuGUI.PlayMission", "tap LevelSelection.LevelAc l1", "wait 0.1");
        Assert.True(Active("LevelInstruction"));
        Assert.False(SpawmPoint.startegssfalling);
        Do("wait 4");
        Assert.False(Active("LevelInstruction"));
        Assert.True(SpawmPoint.startegssfalling);
        Printed();
        // l1's target is 5 and a GE egg is worth 5, so one catch at the basket's x 0 completes the
        // level.
        Drop("GE", 0, -2.5f);
        Do("wait 0.5");
        Assert.True(Active("LevelComp"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("l2"));
        Assert.Contains("ads: interstitial shown", Printed());
        Do("tap GUI.NextLevel", "wait 0.02");
        Assert.Equal("open", GameObject.Find("level2").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void RoundEndsWhenTimeRunsOutOrOnAnEnemy()
    {
        // l1 gives 25 s. After the load, the 9 swipe frames and 1150 waiting frames make 23.18 s,
        // short of it; the next 2 s pass it.
        Do("tap MenuGUI.PlayMission", "tap LevelSelection.LevelAc l1", Right, Right, Right, "wait 23");
        Assert.False(Active("gameoverPannel"));
        Do("wait 2");
        Assert.True(Active("gameoverPannel"));
        Assert.False(Active("bGSound"));
        Assert.Equal(0, Time.timeScale);

        Boot();
        Do("tap MenuGUI.PlayEndless", Left, Left, Left);
        Drop("EnemyCube", -6, -2.5f);
        while (!Active("gameover")) Do("wait 0.02");
        Assert.False(Active("bGSound"));
        // Time keeps running for a short while after gameover shows, and stops between 0.1 and 0.3
        // s later.
        Do("wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.2");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void SpawnerDropsEggsOnceFallingStarts()
    {
        Do("tap MenuGUI.PlayMission", "tap LevelSelection.LevelAc l1", Right, Right, Right, "wait 4.1");
        Assert.Empty(Eggs);
        Do("wait 0.3");
        var egg = Assert.Single(Eggs).transform.position;
        Assert.Contains(egg.x, new[] { -4f, -2, 0, 2, 4 });
        // An egg starts at y 5 and falls only 0.47 in the 15 frames of the last wait, so a y
        // between 4.5 and 5 means the spawner made it and the test did not drop it.
        Assert.InRange(egg.y, 4.5f, 5);
        Do("wait 1.3");
        Assert.Single(Eggs);
        Do("wait 0.3");
        Assert.Equal(2, Eggs.Length);
    }

    [Fact]
    public void EggOnTheGroundBreaksAndGoes()
    {
        Do("tap MenuGUI.PlayEndless");
        // The egg sits just above the ground's top at -4.5, so it overlaps the ground after
        // falling 0.1, which takes 7 frames. Its x of 4 keeps it clear of the basket at x 0.
        var egg = Drop("ScoreCube", 4, -3.9f);
        Do("wait 0.2");
        Assert.Contains("sound: egg break", Printed());
        Assert.True(egg.GetComponent<Rigidbody2D>().isKinematic);
        Assert.False(egg.GetComponent<BoxCollider2D>().enabled);
        Assert.Contains(egg, Engine.Objects);
        Do("wait 0.4");
        Assert.DoesNotContain(egg, Engine.Objects);
    }

    [Fact]
    public void SwipesMoveTheBasketUnderTheEggs()
    {
        Do("tap MenuGUI.PlayEndless", Right);
        Assert.Equal(2, GameObject.Find("cube").transform.position.x);
        // The 40-unit swipe is under the 50 set in the scene, so only the first Left moves,
        // bringing the basket back to 0.
        Do(Left, "swipe 100 0 140 0");
        Assert.Equal(0, GameObject.Find("cube").transform.position.x);
        Do(Left);
        // After this third swipe the basket sits at x -2, right under the egg, and a DesiEgg
        // scores 2.
        Drop("DesiEgg", -2, -2.5f);
        Do("wait 0.5");
        Assert.Equal(2, Round.score);
    }

    [Fact]
    public void RoundButtonsPauseResumeAndLeave()
    {
        Do("tap MenuGUI.PlayEndless", Left, Left, Left, "tap GUI.HideInstruction");
        Assert.False(Active("LevelInstruction"));
        Printed();
        Do("tap GUI.OnPause");
        Assert.Contains("ads: interstitial shown", Printed());
        Assert.Equal((false, true, 0f), (Active("pausebtn"), Active("pausepannel"), Time.timeScale));
        var time = Text("timeText");
        // With timeScale 0 each frame adds no time, so the timer text cannot change while the game
        // is paused.
        Do("wait 2");
        Assert.Equal(time, Text("timeText"));
        Do("tap GUI.OnResume", "wait 2");
        Assert.Equal((true, false, 1f), (Active("pausebtn"), Active("pausepannel"), Time.timeScale));
        Assert.NotEqual(time, Text("timeText"));
        Printed();
        Do("key Escape");
        Assert.Equal((false, true, 0f), (Active("pausebtn"), Active("pausepannel"), Time.timeScale));
        Assert.DoesNotContain("interstitial", Printed());
        Do("tap GUI.More");
        Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Sample%20Games&hl=en", Printed());
        Do("tap GUI.PlayAgain");
        Assert.Equal(1, Application.loadedLevel);
        Do("tap GUI.Exit");
        Assert.Equal(0, Application.loadedLevel);
        Do("tap MenuGUI.PlayEndless", "tap GUI.NextLevel");
        Assert.Equal("Levelscene", Application.loadedLevelName);
    }

    [Fact]
    public void PhotoAddsItsThumbnail()
    {
        Do("tap MenuGUI.PlayEndless", "wait 0.1");
        Assert.Equal(4, Engine.Draws.Count);
        Do("tap ScreenCapter.TakePhoto", "wait 0.02");
        Assert.DoesNotContain("out of bounds", Printed());
        Assert.Equal(5, Engine.Draws.Count);
        Assert.Equal(("(10, 10, 70, 40)", "Texture2D 600x500"), (Engine.Draws[4].rect.ToString(), Engine.Draws[4].texture.ToString()));
    }

    [Fact]
    public void ShareStartsTheSendIntent()
    {
        Do("tap MenuGUI.PlayEndless", "tap NewSS.ShareMe");
        // The Intent stub returns itself from each Call, so setAction, putExtra and setType pile
        // up in one object, whose text startActivity prints.
        Assert.Contains("startActivity: android.content.Intent {setAction(android.content.Intent.ACTION_SEND), "
            + "putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse(file:///sdcard/expl.jpg)), setType(image/jpeg)}", Printed());
    }
}

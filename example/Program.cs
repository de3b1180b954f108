// The host's part of the engine: the build list, each scene built in code with the inspector's
// values, and the command loop that turns typed commands into taps, keys, swipes and frames.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Indices follow the list: 0 Menu, 1 Endless, 2 Levelscene, then l1 to l24 at 3 to 26, so
    /// LoadLevel by name or number lands on one of these builders. Level n asks for 5n points in 20
    /// + 5n seconds: l1 wants 5 in 25 s and l24 wants 120 in 140 s, while Endless asks for 100000
    /// in 60 s.
    /// </summary>
    public static (string, Action)[] BuildList = new (string, Action)[] { ("Menu", Menu), ("Endless", () => Round(100000, 60)), ("Levelscene", Picker) }
        .Concat(Enumerable.Range(1, 24).Select(n => ("l" + n, (Action)(() => Round(5 * n, 20 + 5 * n))))).ToArray();

    static GameObject Make(string name, bool active = true, float x = 0, float y = 0)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static void Menu()
    {
        var ads = Make("AdInitialization").AddComponent<AdInitialization>();
        // Both ids are non-public fields, so they are filled through reflection as the inspector
        // would; a field that is missing makes GetField return null and building the menu throw.
        foreach (var (field, id) in new[] { ("BannerId", "menu-banner"), ("InterstitialId", "menu-interstitial") })
            typeof(AdInitialization).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ads, id);
        var menu = Make("Menu");
        menu.AddComponent<AudioSource>();
        var gui = menu.AddComponent<MenuGUI>();
        gui.info = Make("info");
        gui.infoBtn = Make("infoBtn");
        gui.btns = Make("btns");
        gui.infobtnsound = Clip("info");
    }

    static void Picker()
    {
        var picker = Make("LevelSelection").AddComponent<LevelSelection>();
        picker.Kilttexture = new Sprite { name = "locked" };
        picker.scektexture = new Sprite { name = "open" };
        picker.leveller = Enumerable.Range(1, 24).Select(n => Make("level" + n).AddComponent<Image>()).ToArray();
    }

    static void Round(float target, float time)
    {
        // This is the basket. It has a box collider but no Rigidbody2D, so the physics stub
        // reports its overlaps only with falling eggs, never with the ground below it.
        var cube = Make("cube", true, 0, -4);
        cube.AddComponent<AudioSource>();
        cube.AddComponent<BoxCollider2D>();
        var swipe = cube.AddComponent<SwapDorecter>();
        swipe.minSwipeDistX = swipe.minSwipeDistY = 50;
        var score = cube.AddComponent<LuckScore>();
        score.EggCatch = Clip("egg catch");
        score.gameoversound = Clip("game over");
        score.scoreTarget = target;
        score.timer = time;
        foreach (var name in new[] { "scoreText", "scoreTexts", "gameoverscoreTexts", "hScoreText" }) Make(name).AddComponent<Text>();
        score.text = Make("timeText").AddComponent<Text>();
        // The panels start inactive, so GameObject.Find and the frame loop skip them until the
        // round's scripts switch them on.
        score.LevelInstruction = Make("LevelInstruction", false);
        score.LevelComp = Make("LevelComp", false);
        score.gameoverPannel = Make("gameoverPannel", false);
        score.gameover = Make("gameover", false);
        score.bGSound = Make("bGSound");
        var gui = Make("GUI").AddComponent<GUI>();
        gui.pausebtn = Make("pausebtn");
        gui.pausepannel = Make("pausepannel", false);
        gui.hideInst = score.LevelInstruction;
        var ground = Make("ground", true, 0, -5);
        ground.tag = "Ground";
        // Twenty wide and centred on x 0, the ground spans -10 to 10 and so lies under all five
        // spawn columns; its top is at y -4.5.
        ground.AddComponent<BoxCollider2D>().size = new Vector2(20, 1);
        var spawner = Make("SpawmPoint").AddComponent<SpawmPoint>();
        // Spawn i sits at x 2i - 4, giving -4, -2, 0, 2 and 4, all at y 5.
        spawner.spawmPoints = Enumerable.Range(0, 5).Select(i => Make("spawn" + i, true, 2 * i - 4, 5).transform).ToArray();
        spawner.eggs = new[] { "ScoreCube", "DesiEgg", "GE", "PowerPlay", "EnemyCube" }.Select(Egg).ToArray();
        var share = Make("share");
        share.AddComponent<ScreenCapter>();
        share.AddComponent<NewSS>();
    }

    /// <summary>A prefab: it stays out of the scene until it is instantiated.</summary>
    public static GameObject Egg(string tag)
    {
        var egg = new GameObject(tag) { tag = tag };
        // The constructor added the prefab to the scene. Taking it out keeps it from falling,
        // colliding, getting messages or being found, while Instantiate can still copy its
        // components.
        Engine.Objects.Remove(egg);
        egg.AddComponent<Rigidbody2D>();
        egg.AddComponent<BoxCollider2D>();
        egg.AddComponent<AudioSource>();
        egg.AddComponent<Ground>().EB_sound = Clip("egg break");
        return egg;
    }
}

public static class Host
{
    public static void Main()
    {
        Engine.Boot(Scenes.BuildList, 0);
        string line;
        // Runs until a script quits or input ends. An error ends only that command, and the inner
        // exception is shown because reflection's Invoke wraps what the method threw in a
        // TargetInvocationException.
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
            try { Do(line); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
    }

    /// <summary>Runs one command, then one frame; show prints what that frame left.</summary>
    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Every word after the command is read as a number with the invariant culture, and a word
        // that does not parse counts as 0, so "swipe 300 0 100 0" gives 300, 0, 100, 0.
        var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0).ToArray();
        switch (words.FirstOrDefault())
        {
            case "tap":
                var names = words[1].Split('.');
                var type = typeof(MenuGUI).Assembly.GetType(names[0]) ?? throw new ArgumentException("no script " + names[0]);
                var target = Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null)
                    ?? throw new ArgumentException("no active " + names[0]);
                // Words after the method go in as string arguments, so "LevelSelection.LevelAc l4"
                // passes "l4". GetMethod sees public methods only, and a name it cannot find gives
                // null and a NullReferenceException here.
                type.GetMethod(names[1]).Invoke(target, words.Skip(2).ToArray());
                break;
            case "key":
                // The key is held for this command's frame only. The next command's frame finds it
                // released but remembered from the last frame, so GetKeyUp reports it there and
                // not here.
                Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "swipe":
                Touch(TouchPhase.Began, numbers[0], numbers[1]);
                Touch(TouchPhase.Moved, numbers[2], numbers[3]);
                Engine.Touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(numbers[2], numbers[3]) } };
                break;
            case "wait":
                // Runs Math.Round(seconds / 0.02) frames in all, one fewer here because the frame
                // below makes up the last: "wait 0.5" runs 24 here and 25 in all, and "wait 0.02"
                // runs none here. While timeScale is 0 these frames pass no game time.
                for (int i = 1; i < Math.Round(numbers[0] / 0.02); i++) Engine.Frame();
                break;
            case "show":
                // Returns before input is cleared, so the objects and Draws listed are the ones
                // this frame left.
                Engine.Frame();
                Show();
                return;
            default:
                Console.WriteLine("commands: tap Component.Method [text], key Escape, swipe X0 Y0 X1 Y1, wait SECONDS, show");
                break;
        }
        Engine.Frame();
        Engine.Keys.Clear();
        Engine.Touches = new Touch[0];
    }

    static void Touch(TouchPhase phase, float x, float y)
    {
        Engine.Touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine($"scene {Application.loadedLevel} {Application.loadedLevelName}, timeScale {Time.timeScale}");
        foreach (var o in Engine.Objects.Where(o => o.activeSelf))
            Console.WriteLine($"  {o.name} [{o.tag}] {o.transform.position}"
                + (o.GetComponent<Text>() is Text text ? $" text \"{text.text}\"" : "")
                + (o.GetComponent<Image>() is Image image ? $" sprite {image.sprite}" : ""));
        foreach (var (rect, texture) in Engine.Draws) Console.WriteLine($"  draw {rect} {texture}");
        Console.WriteLine("  prefs: " + string.Join(", ", Engine.Prefs.OrderBy(p => p.Key).Select(p => $"{p.Key}={p.Value}")));
    }
}

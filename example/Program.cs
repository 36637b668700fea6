// The start: this program plays the engine's part for the game's scripts, and no more. It builds
// each scene's objects in code, as a scene file would hold them, runs the frame loop and turns typed
// commands, one a line, into the UI's button and touch events; after each it prints a status line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    const float Frame = 1.0f / 60;

    // The handlers that a level's buttons and touch areas call.
    static readonly string[] Handlers = { "hitButton", "onpointerdown", "onpointerUp", "leftpointerdown", "leftpointerUp",
        "rightpointerdown", "rightpointerUp", "Pausebtn", "Resume", "Restart", "Home" };

    // What the active scene holds, as Build made it, and the object that carries a handler's button
    // where that button is not always there to press.
    static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
    static readonly Dictionary<string, GameObject> Carriers = new Dictionary<string, GameObject>();
    public static MonoBehaviour Level;
    public static GameObject Player, Car, HitSound, Loading, TimeUp, PausePanel;
    public static Button HitBrick;
    public static Text Countdown;

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var refused = Run(line);
            if (refused != null)
            {
                Console.WriteLine(refused);
            }
            Console.WriteLine(Status());
        }
    }

    /// <summary>Registers the build list and loads its first scene, the splash.</summary>
    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var levels = Enumerable.Range(2, 8).Concat(Enumerable.Range(15, 6)).Select(n => "Level" + n);
        var names = new[] { "Splash", "MainMenu", "GameOver", "GameComplete" }.Concat(levels);
        EngineHost.SetBuildList(names.Select(name => (name, (Action)(() => Build(name)))).ToArray());
        EngineHost.LoadFirstScene();
    }

    static void Build(string scene)
    {
        Behaviours.Clear();
        Carriers.Clear();
        Level = null;
        Player = Car = HitSound = Loading = TimeUp = PausePanel = null;
        HitBrick = null;
        Countdown = null;
        if (scene == "Splash")
        {
            var splash = new GameObject("Splash");
            splash.AddComponent<Splash>();
            splash.AddComponent<AdmobAddsCalling>();
        }
        if (!scene.StartsWith("Level"))
        {
            return;
        }
        Player = new GameObject("Player") { tag = "Player" };
        Player.AddComponent<Animator>();
        HitBrick = new GameObject("hitBrick").AddComponent<Button>();
        HitSound = Inactive("HitSound");
        // The public fields are set by name, as Unity sets them from a scene.
        Level = (MonoBehaviour)Player.AddComponent(typeof(Pause).Assembly.GetType("MovementPlayer" + scene.Substring(5)));
        var fields = new Dictionary<string, object>
        {
            ["Player"] = Player,
            // The brick leaves from the player, along its heading.
            ["BarrelBrick"] = Player.transform,
            ["BrickPrefeb"] = new GameObject("Brick").AddComponent<Rigidbody>(),
            ["hitBrick"] = HitBrick,
            ["HitSound"] = HitSound,
        };
        foreach (var field in fields)
        {
            Level.GetType().GetField(field.Key).SetValue(Level, field.Value);
        }
        var hud = new GameObject("HUD");
        var score = hud.AddComponent<ScoreManager>();
        score.loading = Loading = Inactive("loading");
        var timer = hud.AddComponent<timescript>();
        timer.timeup = TimeUp = Inactive("timeup");
        timer.text = Countdown = new GameObject("text").AddComponent<Text>();
        var pause = hud.AddComponent<Pause>();
        pause.pause = PausePanel = Inactive("pause");
        Car = new GameObject("Car") { tag = "traffic" };
        Behaviours.AddRange(new MonoBehaviour[] { Level, score, timer, pause });
        Carriers["hitButton"] = HitBrick.gameObject;
        Carriers["Resume"] = Carriers["Restart"] = Carriers["Home"] = PausePanel;
    }

    static GameObject Inactive(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>Takes one command; returns the line that says why it was refused, or null.</summary>
    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var scene = SceneManager.GetActiveScene().name;
        var command = words.FirstOrDefault() ?? "";
        var argument = words.Skip(1).FirstOrDefault() ?? "";
        if (command == "wait")
        {
            if (!float.TryParse(argument, out var seconds))
            {
                return "wait needs a number of seconds";
            }
            for (int frames = (int)Math.Round(seconds / Frame); frames > 0; frames--)
            {
                EngineHost.Step(Frame);
            }
            return null;
        }
        if (command == "load")
        {
            try
            {
                SceneManager.LoadScene(argument);
            }
            catch (ArgumentException e)
            {
                return e.Message;
            }
        }
        else if (command == "score" && Level != null)
        {
            if (!int.TryParse(argument, out var points))
            {
                return "score needs a whole number";
            }
            ScoreManager.score = points;
        }
        else if (command == "traffic" && Player != null)
        {
            EngineHost.Collide(Player, Car);
        }
        else
        {
            var target = Handlers.Contains(command) ? Behaviours.FirstOrDefault(b => b.GetType().GetMethod(command) != null) : null;
            if (target == null || Carriers.TryGetValue(command, out var carrier)
                && (!carrier.activeSelf || carrier.GetComponent<Button>()?.interactable == false))
            {
                return $"{scene} can't take '{line.Trim()}' now";
            }
            target.GetType().GetMethod(command).Invoke(target, null);
        }
        // The event is taken within a frame, and a scene load asked for in it takes effect at its end;
        // the next frame, in which a new scene starts, comes before any touch could.
        EngineHost.Step(0);
        EngineHost.Step(0);
        return null;
    }

    public static string Status()
    {
        var parts = new List<string> { SceneManager.GetActiveScene().name, $"timeScale {Time.timeScale}" };
        if (Player != null)
        {
            var position = Player.transform.position;
            var forward = Player.transform.forward;
            var heading = (Math.Atan2(forward.x, forward.z) * 180 / Math.PI + 360) % 360;
            parts.Add($"player ({position.x:0.00}, {position.z:0.00}) heading {heading:0}");
            parts.Add($"bricks {Level.GetType().GetField("attempts").GetValue(null)}");
            parts.Add($"score {ScoreManager.score}");
            parts.Add($"countdown {Countdown.text}");
            parts.Add("shown: " + Names(new[] { Loading, TimeUp, PausePanel }.Where(o => o.activeSelf).Select(o => o.name)));
            parts.Add("hit button " + (HitBrick.interactable ? "on" : "off"));
        }
        parts.Add("banner " + (AdmobAddsCalling.bannerView?.IsShown == true ? "shown" : "hidden"));
        parts.Add($"ads {Advertisement.ShownCount}");
        parts.Add("unlocked: " + Names(Enumerable.Range(1, 20).Select(n => "Lvl" + n).Where(PlayerPrefs.HasKey)));
        return string.Join(" | ", parts);
    }

    static string Names(IEnumerable<string> names) => names.Any() ? string.Join(" ", names) : "none";
}

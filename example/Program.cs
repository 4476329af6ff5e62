using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the Unity engine host's part. It boots at the first scene, presses Escape on
/// the title, presses the level-1 button on the hub, and in level 1 plays its steps: from standard
/// input when input is given (one line a step: the keys held, then for how many seconds, such as
/// "right 2" or "right space 0.5" or "none 1"), else it holds Right until the level is beaten.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.Boot("start");
        Until(() => Application.loadedLevelName == "titleLogos", 5);
        Hold(1, KeyCode.Escape);
        Until(() => Application.loadedLevelName == "level100", 5);
        Engine.Step();
        Console.WriteLine("pressing the level 1 button");
        GameObject.Find("level1Button").SendMessage("levelButton");
        Until(() => GameObject.Find("dude"), 5);
        var player = GameObject.Find("dude").GetComponent<scoreKeeper>();
        int lastScore = -1, lastHealth = -1;
        Action watch = () =>
        {
            if (player.score != lastScore || player.health != lastHealth)
                Console.WriteLine("score " + (lastScore = player.score) + ", health " + (lastHealth = player.health));
        };
        var steps = Console.IsInputRedirected ? ReadSteps() : new List<(KeyCode[], float)>();
        if (steps.Count == 0) Until(() => PlayerPrefs.GetInt("complete1") == 1, 30, watch, KeyCode.RightArrow);
        foreach (var (keys, seconds) in steps) Hold(seconds, watch, keys);
        if (PlayerPrefs.GetInt("complete1") == 1)
        {
            Console.WriteLine("level beaten");
            Until(() => player.menuCompleteButtons.active, 20, watch);
        }
        Console.WriteLine("final score " + player.score + ", health " + player.health);
        foreach (var key in new[] { "pointscore1", "jigscore1", "complete1", "highestBeat", "jigTotal" })
            Console.WriteLine("saved " + key + " = " + PlayerPrefs.GetInt(key));
        Console.WriteLine("saved highestCloud = " + P31Prefs.getInt("highestCloud"));
        foreach (var error in Engine.errors) Console.Error.WriteLine("logged error: " + error.Split('\n')[0]);
    }

    static List<(KeyCode[], float)> ReadSteps()
    {
        var steps = new List<(KeyCode[], float)>();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            var keys = words.Take(words.Length - 1).Where(w => w != "none").Select(Key).ToArray();
            steps.Add((keys, float.Parse(words[^1], CultureInfo.InvariantCulture)));
        }
        return steps;
    }

    static KeyCode Key(string word) => word.ToLowerInvariant() switch
    {
        "right" => KeyCode.RightArrow, "left" => KeyCode.LeftArrow, "up" => KeyCode.UpArrow, "down" => KeyCode.DownArrow,
        var w => Enum.Parse<KeyCode>(w, true),
    };

    static void Hold(float seconds, params KeyCode[] keys) => Hold(seconds, null, keys);

    static void Hold(float seconds, Action each, params KeyCode[] keys) => Until(() => false, seconds, each, keys);

    static void Until(Func<bool> done, float seconds, Action each = null, params KeyCode[] keys)
    {
        foreach (var k in keys) Input.SetKey(k, true);
        for (float t = 0; t < seconds && !done(); t += Engine.frameTime) { Engine.Step(); each?.Invoke(); }
        Input.ReleaseAll();
    }
}

using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game: each line of standard input is one player action, then the screen is printed.
///   up|left|down|right|z|e N   touch that on-screen button of the hero for N frames
///   key z|p [N]                press a key, then let N frames pass (1 by default)
///   click NAME [K]             click the K-th object named NAME on the screen (1 by default)
///   wait N                     let N frames pass
/// PlayerPrefs are kept in game.prefs in the working directory, or in the file PREFS_FILE names.
/// </summary>
public static class Program
{
    static readonly string[] Buttons = { "up", "left", "down", "right", "z", "e" };
    static readonly string[] ButtonObjects = { "Up", "Left", "Down", "Right", "Z", "E" };

    public static void Main()
    {
        Start(Environment.GetEnvironmentVariable("PREFS_FILE") ?? "game.prefs", Environment.TickCount);
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                Console.WriteLine("> " + line);
                Play(line);
                Console.WriteLine(Screen());
            }
        }
    }

    /// <summary>
    /// A fresh engine with the scenes registered and the title scene loaded and started.
    /// </summary>
    public static void Start(string prefsPath, int seed)
    {
        Engine.Reset(prefsPath, seed);
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Step(2);
    }

    public static void Play(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int count = words.Length > 1 && int.TryParse(words[words.Length - 1], out int n) ? n : 1;
        int button = Array.IndexOf(Buttons, words[0]);
        if (button >= 0)
        {
            GameObject hero = GameObject.FindGameObjectWithTag("Hero");
            if (hero == null)
            {
                Console.WriteLine("(no hero in this scene)");
                return;
            }
            // The camera follows the hero, so the button stays at the same point of the screen.
            Vector3 point = GameObject.Find(ButtonObjects[button]).transform.position - Camera.main.transform.position;
            Engine.Touches.Add(new Vector2(point.x, point.y));
            Engine.Step(count);
            Engine.Touches.Clear();
            Engine.Step(1);
        }
        else if (words[0] == "key")
        {
            Engine.PressKey(words[1]);
            Engine.Step(words.Length > 2 ? count : 1);
        }
        else if (words[0] == "click")
        {
            List<GameObject> shown = Engine.Objects.FindAll(o => o.name == words[1] && o.activeInHierarchy);
            int k = words.Length > 2 ? count : 1;
            if (k < 1 || k > shown.Count)
            {
                Console.WriteLine("(nothing named " + words[1] + " to click)");
                return;
            }
            Engine.Click(shown[k - 1]);
            Engine.Step(1);
        }
        else if (words[0] == "wait")
        {
            Engine.Step(count);
        }
        else
        {
            Console.WriteLine("(unknown action: " + line + ")");
        }
        // One more frame, so that what the action opened has started and drawn its text.
        Engine.Step(1);
    }

    /// <summary>
    /// The scene, the hero's place, every active Text as parent/name: text, and loaded banners.
    /// </summary>
    public static string Screen()
    {
        List<string> lines = new List<string>();
        GameObject hero = GameObject.FindGameObjectWithTag("Hero");
        lines.Add("scene " + Application.loadedLevel + (hero == null ? "" : "  hero at " + (Vector2)hero.transform.position));
        foreach (GameObject go in Engine.Objects)
        {
            Text text = go.GetComponent<Text>();
            if (text != null && go.activeInHierarchy && text.text.Length > 0)
            {
                Transform parent = go.transform.parent;
                lines.Add("  " + (parent == null ? "" : parent.name + "/") + go.name + ": " + text.text.Replace("\n", " | "));
            }
        }
        foreach (BannerView banner in BannerView.Loaded)
        {
            lines.Add("  banner " + banner.AdUnitId + " at " + banner.Position);
        }
        return string.Join("\n", lines);
    }
}

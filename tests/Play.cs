using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes as a user would: taps on what the screen shows.</summary>
static class Play
{
    /// <summary>The seed of the random draws of the next fresh world.</summary>
    static int seed = 1;

    /// <summary>Loads a scene on a fresh world, with saved values set first.</summary>
    public static void Load(int scene, params (string key, object value)[] saved)
    {
        Engine.Reset(seed);
        Application.network = NetworkReachability.ReachableViaLocalAreaNetwork;
        Scenes.Register();
        foreach (var (key, value) in saved)
            if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
        Engine.Load(scene);
        Engine.Run(0.1f);
    }

    /// <summary>The menu of a user who has a name.</summary>
    public static void Menu(params (string, object)[] saved) => Load(1, saved.Prepend(("userid", "Ann")).ToArray());

    public static GameObject Find(string name) => GameObject.Find(name);
    public static bool Shown(string name) => Find(name) is GameObject g && Scenes.Visible(g);
    public static string Text(string name) => Find(name).GetComponent<UILabel>().text;
    public static int Saved(string key) => PlayerPrefs.GetInt(key);

    public static void Tap(string name, float wait = 1)
    {
        Assert.True(Shown(name), name + " is not on screen");
        Engine.Click(Find(name));
        Engine.Run(wait);
        Assert.Empty(Engine.errors);
    }

    public static void Swipe(float dx)
    {
        Engine.Touch(true, new Vector3(400, 300, 0));
        Engine.Frame();
        Engine.Touch(false, new Vector3(400 + dx, 300, 0));
        Engine.Frame();
    }

    /// <summary>
    /// From the menu into a run of a level, past the tip and the countdown; without obstacles unless
    /// asked, so that only a test's own obstacle meets the runner.
    /// </summary>
    public static GameObject Run(int level = 0, bool obstacles = false, params (string, object)[] saved)
    {
        Menu(saved);
        Tap(level < 0 ? "battleMode" : "adventure");
        Tap(level < 0 ? "battleGo" : "go" + level);
        Tap("character0", level < 0 ? 5 : 0.2f);
        enemySpawn._me.isover = !obstacles;
        Tap("tipOK", 4.1f);
        return playerSpawn._me.SelectPlayer;
    }

    /// <summary>
    /// Starts a run of a level with obstacles on each of seeds 0 to 11 and checks it; the seed goes back
    /// to 1 after, even when a check fails.
    /// </summary>
    public static void EachSeed(int level, Func<bool> check)
    {
        try
        {
            for (seed = 0; seed < 12; seed++)
            {
                Run(level, true);
                Assert.True(check(), "seed " + seed);
            }
        }
        finally { seed = 1; }
    }

    /// <summary>Puts a copy of a prefab in front of the runner, rising into it.</summary>
    public static GameObject Meet(GameObject prefab, GameObject runner, float below = 0.6f)
    {
        GameObject g = UnityEngine.Object.Instantiate(prefab, runner.transform.position - new Vector3(0, below, 0), Quaternion.identity);
        g.SetActive(true);
        return g;
    }
}

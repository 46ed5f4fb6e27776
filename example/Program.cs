// The start: plays one session as a new user would, printing what the screen shows after each step.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The press and the release of a move go through Engine.Touch with one Engine.Frame between them,
/// so they land in two separate frames. A horizontal move of 200 pixels counts as a swipe only
/// while it is more than a tenth of Screen.width, which is the threshold TouchInputCtrl uses.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Directory.CreateDirectory does nothing when the folder already exists. The prefs file is
        // opened before any scene is registered or loaded, so values stored by an earlier session
        // are in place from the first frame.
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "lane-runner");
        Directory.CreateDirectory(dir);
        PlayerPrefs.Open(Path.Combine(dir, "prefs.txt"));
        Scenes.Register();
        Engine.Load(0);
        Show("logo");
        Engine.Run(2.5f);
        Show("menu");
        // Tap returns false before running the input when the name prompt is missing or not
        // visible, and in that case "name entered" is not printed.
        if (Tap("nameOK", () => GameObject.Find("nameInput").GetComponent<UILabel>().text = "Player")) Show("name entered");
        Tap("adventure");
        Show("adventure");
        Tap("go0");
        Show("first level chosen");
        Tap("character0");
        Engine.Run(0.1f);
        Show("game");
        GameObject tip = GameObject.Find("tipOK");
        Engine.Click(tip);
        string moves = "";
        // Each step runs 0.1 s of game time, so 600 steps cap the session at about 60 seconds. The
        // loop ends earlier once a gameOver or win panel is shown.
        for (int step = 1; step <= 600 && !Shown("gameOver") && !Shown("win"); step++)
        {
            // The user watches the obstacles rising toward the runner: a tall one is dodged by a
            // swipe to the other lane, any other one is jumped.
            GameObject runner = playerSpawn._me.SelectPlayer;
            Vector3 at = runner.transform.position;
            // An obstacle counts as coming when it is within 0.8 of the runner horizontally and
            // between 0.3 and 1.2 below it. For example, a runner at y 1 and an obstacle at y 0.2
            // differ by 0.8, which is inside that window.
            BoxCollider coming = Engine.Active<BoxCollider>().FirstOrDefault(c => (c.CompareTag("Enemy") || c.CompareTag("TallEnemy"))
                && Mathf.Abs(c.transform.position.x - at.x) < 0.8f && at.y - c.transform.position.y is > 0.3f and < 1.2f);
            if (coming != null && runner.activeSelf && !runner.GetComponent<playerCtrl>().isJump)
            {
                // A runner in the left lane (x < 0) swipes right by 200 and one on the right
                // swipes left. Any other obstacle gets a zero swipe, which is a tap.
                float swipe = coming.CompareTag("TallEnemy") ? (at.x < 0 ? 200 : -200) : 0;
                Engine.Touch(true, new Vector3(400, 300, 0));
                Engine.Frame();
                Engine.Touch(false, new Vector3(400 + swipe, 300, 0));
                moves += swipe == 0 ? " tap" : swipe < 0 ? " swipe left" : " swipe right";
            }
            string item = beg._me.icon.spriteName;
            // A null spriteName makes the test null, which is not equal to true, so nothing is
            // clicked.
            if (item?.StartsWith("item") == true && Engine.Click(GameObject.Find("itemButton")))
                moves += " use " + item;
            Engine.Run(0.1f);
            // Ten steps make one second, so the moves gathered over that second are printed as one
            // line and then cleared.
            if (step % 10 == 0)
            {
                Show("second " + step / 10 + ":" + moves);
                moves = "";
            }
        }
        Show("end of the session");
    }

    static bool Shown(string name) => GameObject.Find(name) is GameObject g && Scenes.Visible(g);

    /// <summary>Taps a button that the screen shows, after an optional input, and lets a second pass.</summary>
    static bool Tap(string name, Action before = null)
    {
        GameObject button = GameObject.Find(name);
        if (button == null || !Scenes.Visible(button)) return false;
        before?.Invoke();
        Engine.Click(button);
        // The one second of play lets the 0.3 s panel tweens finish before the next Show reads the
        // screen.
        Engine.Run(1);
        return true;
    }

    static void Show(string step)
    {
        Console.WriteLine("== " + step);
        // Only panels that Scenes registered for the current scene are listed, because each scene
        // builder clears the list first.
        Console.WriteLine("panels: " + string.Join(", ", Scenes.panels.Where(Scenes.Visible).Select(p => p.name)));
        Console.WriteLine("labels: " + string.Join(" | ", Engine.Active<UILabel>().Where(l => Scenes.Visible(l.gameObject) && l.text != "").Select(l => l.gameObject.name + "=" + l.text)));
    }
}

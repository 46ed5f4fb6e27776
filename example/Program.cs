// The start: plays one session as a new user would, printing what the screen shows after each step.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "lane-runner");
        Directory.CreateDirectory(dir);
        PlayerPrefs.Open(Path.Combine(dir, "prefs.txt"));
        Scenes.Register();
        Engine.Load(0);
        Show("logo");
        Engine.Run(2.5f);
        Show("menu");
        if (Tap("nameOK", () => GameObject.Find("nameInput").GetComponent<UILabel>().text = "Player")) Show("name entered");
        Tap("adventure");
        Show("adventure");
        Tap("go0");
        Show("first level chosen");
        Tap("character0");
        Engine.Run(0.1f);
        Show("game");
        Tap("tipOK");
        for (int i = 0; i < 4; i++)
        {
            Engine.Run(1);
            Show("countdown");
        }
        System.Random moves = new System.Random(7);
        for (int second = 0; second < 60 && !Shown("gameOver") && !Shown("win"); second++)
        {
            int move = moves.Next(3);
            Vector3 from = new Vector3(400, 300, 0);
            Engine.Touch(true, from);
            Engine.Frame();
            Engine.Touch(false, from + new Vector3(move == 0 ? -200 : move == 1 ? 200 : 0, 0, 0));
            Engine.Run(1);
            Show(move == 0 ? "swipe left" : move == 1 ? "swipe right" : "tap");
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
        Engine.Run(1);
        return true;
    }

    static void Show(string step)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("panels: " + string.Join(", ", Scenes.panels.Where(Scenes.Visible).Select(p => p.name)));
        Console.WriteLine("labels: " + string.Join(" | ", Engine.Active<UILabel>().Where(l => Scenes.Visible(l.gameObject) && l.text != "").Select(l => l.gameObject.name + "=" + l.text)));
    }
}

// The shared helper: each test is a new start on a new device, with what the device prints captured.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Start
{
    static StringWriter output = new StringWriter();

    /// <summary>A new device: the scripts' static state as a new process has it, nothing saved, nothing printed.</summary>
    public static void Device()
    {
        foreach (FieldInfo f in typeof(HUDManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly))
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        Engine.Reset();
        Engine.Out = output = new StringWriter();
    }

    /// <summary>A start of the program, optionally on the prefs a former start saved.</summary>
    public static Game Program(string prefsFile = null)
    {
        Device();
        return new Game(prefsFile);
    }

    /// <summary>A prefs file as a former start left it, from lines of "type name value".</summary>
    public static string Saved(params string[] prefs)
    {
        string path = Path.GetTempFileName();
        File.WriteAllLines(path, prefs.Select(p => p.Replace(' ', '\t')));
        return path;
    }

    /// <summary>The achievements unlocked online, new or again, since the last call.</summary>
    public static string[] Unlocked()
    {
        return Printed().Where(l => l.Contains("unlocked online: ")).Select(l => l.Substring(l.IndexOf(": ") + 2)).ToArray();
    }

    /// <summary>A start that has played the intro and shows the main menu; offline, sign-in fails.</summary>
    public static Game MainMenu(string prefsFile = null, bool offline = false)
    {
        Game game = Program(prefsFile);
        GooglePlayConnection.Offline = offline;
        game.Wait(3.1f);
        return game;
    }

    /// <summary>What the device printed since the last call.</summary>
    public static string[] Printed()
    {
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
        output.GetStringBuilder().Clear();
        return lines;
    }

    public static string Text(this Game game, string name) { return game.Find(name).GetComponent<TextMesh>().text; }

    public static string Sprite(this Game game, string name)
    {
        SpriteRenderer r = game.Find(name).GetComponent<SpriteRenderer>();
        return r.enabled ? r.sprite?.name : null;
    }
}

public static class Look
{
    /// <summary>The clip that the scene's music plays, or null when it is silent.</summary>
    public static string Music(this Game game)
    {
        AudioSource music = game.Find("HUDManager").GetComponent<AudioSource>();
        return music.isPlaying ? music.clip.name : null;
    }

    public static float Y(this Game game, string name) { return game.Find(name).transform.position.y; }

    public static bool Tappable(this Game game, string name) { return game.Find(name).GetComponent<Collider2D>().enabled; }

    /// <summary>Opens the options column and waits for it to settle.</summary>
    public static void Options(this Game game)
    {
        game.Tap("Option");
        game.Wait(0.5f);
    }
}

public static class Road
{
    /// <summary>A run in the play scene, past the tutorial; with clear, the cars set out before play are gone.</summary>
    public static Game Run(bool clear = true) { return Run(Start.MainMenu(), clear); }

    public static Game Run(Game game, bool clear = true)
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        game.Tap("Play");
        if (clear) foreach (GameObject car in Cars()) Object.Destroy(car);
        game.Frame();
        return game;
    }

    public static GameObject[] Cars() { return Engine.Live().Where(o => o.name.StartsWith("CarType")).ToArray(); }

    public static Vector3 Sheep(this Game game) { return game.Find("Player").transform.position; }

    /// <summary>A tap on the road, then the time a hop takes to land.</summary>
    public static void Hop(this Game game)
    {
        game.Tap("TapArea");
        game.Wait(0.25f);
    }

    public static CarManagerScript Manager() { return Object.FindObjectOfType<CarManagerScript>(); }

    /// <summary>Puts a car made from the prefab on the sheep, then runs the frame that it hits in.</summary>
    public static void CarOnSheep(this Game game, Transform prefab)
    {
        Object.Instantiate(prefab, game.Sheep(), Quaternion.identity);
        game.Frame();
    }

    /// <summary>A car ends the run and a tap goes straight to game over.</summary>
    public static void GameOver(this Game game)
    {
        game.CarOnSheep(Manager().CarType1Up);
        game.Tap("TapArea");
    }
}

// The shared helper: each test is a new start on a new device, with what the device prints captured.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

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

    /// <summary>A start that has played the intro and shows the main menu.</summary>
    public static Game MainMenu()
    {
        Game game = Program();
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

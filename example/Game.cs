// The engine's part of a start: a new device, the first scene, and the player's input fed as frames of
// 1/60 s. Program reads it from typed commands; the tests call it directly.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Game
{
    /// <summary>Loads PlayerPrefs from the file when there is one, then starts in "welvobex".</summary>
    public Game(string prefsFile = null)
    {
        Engine.Reset();
        if (prefsFile != null && System.IO.File.Exists(prefsFile)) PlayerPrefs.Load(prefsFile);
        Engine.BuildScene = Scenes.Build;
        Engine.Load("welvobex");
    }

    /// <summary>One frame with these touches; none once the game has asked to quit.</summary>
    public void Frame(params Touch[] touches)
    {
        if (Engine.QuitRequested) return;
        Input.touches = touches;
        Engine.Frame();
        Input.touches = new Touch[0];
        Input.keysDown = new KeyCode[0];
    }

    public GameObject Find(string name)
    {
        return Engine.Live().FirstOrDefault(o => o.name == name);
    }

    static Touch Finger(TouchPhase phase, Vector3 world)
    {
        return new Touch { phase = phase, position = Camera.main.WorldToScreenPoint(world) };
    }

    /// <summary>A finger down on the object's centre for one frame, lifted on the next.</summary>
    public void Tap(string name)
    {
        Vector3 at = Find(name).transform.position;
        Frame(Finger(TouchPhase.Began, at));
        Frame(Finger(TouchPhase.Ended, at));
    }

    /// <summary>Down on the object, moved dy world units, 1 unit a frame, then lifted.</summary>
    public void Drag(string name, float dy)
    {
        Vector3 at = Find(name).transform.position;
        Frame(Finger(TouchPhase.Began, at));
        for (float moved = 0; moved < Math.Abs(dy);)
        {
            moved = Math.Min(moved + 1, Math.Abs(dy));
            Frame(Finger(TouchPhase.Moved, at + new Vector3(0, moved * Math.Sign(dy), 0)));
        }
        Frame(Finger(TouchPhase.Ended, at + new Vector3(0, dy, 0)));
    }

    public void Back()
    {
        Input.keysDown = new[] { KeyCode.Escape };
        Frame();
    }

    public void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
    }

    static string Number(float f) { return f.ToString("0.00", CultureInfo.InvariantCulture); }

    /// <summary>The loaded level, each visible thing with its place, and the music that plays.</summary>
    public void Show()
    {
        Engine.Print("level: " + Application.loadedLevelName);
        foreach (GameObject o in Engine.Live())
        {
            string at = "  " + o.name + " (" + Number(o.transform.position.x) + ", " + Number(o.transform.position.y) + ")";
            TextMesh text = o.GetComponent<TextMesh>();
            Renderer renderer = o.GetComponent<Renderer>();
            if (text != null && text.text != "") Engine.Print(at + " text \"" + text.text + "\"");
            if (renderer is SpriteRenderer sprite && sprite.enabled && sprite.sprite != null) Engine.Print(at + " sprite " + sprite.sprite.name);
            else if (renderer != null && !(renderer is SpriteRenderer) && renderer.enabled) Engine.Print(at + " texture " + renderer.material.mainTexture?.name);
            AudioSource audio = o.GetComponent<AudioSource>();
            if (audio != null && audio.isPlaying) Engine.Print("  music: " + audio.clip.name);
        }
    }

    /// <summary>Runs one typed command; false once the program should end.</summary>
    public bool Command(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        string rest = string.Join(" ", words.Skip(1));
        float number;
        if (verb == "quit") return false;
        if (verb == "show") Show();
        else if (verb == "key" && rest == "escape") Back();
        else if (verb == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) Wait(number);
        else if (verb == "tap" || verb == "drag")
        {
            string name = verb == "tap" ? rest : string.Join(" ", words.Skip(1).SkipLast(1));
            bool moved = float.TryParse(words.Last(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            if (verb == "drag" && (!moved || words.Length < 3)) Engine.Print("unknown command: " + line.Trim());
            else if (Find(name) == null) Engine.Print("no object named " + name);
            else if (verb == "tap") Tap(name);
            else Drag(name, number);
        }
        else if (verb != "") Engine.Print("unknown command: " + line.Trim());
        return !Engine.QuitRequested;
    }
}

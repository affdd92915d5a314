// Stand-in for the Unity engine's device side: touches and keys that the start sets for each frame,
// PlayerPrefs kept in memory (loaded from and saved to a plain text file by the start), sound, and
// vibration. What the device does that the screen can't show is printed, a line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>What the player does in this frame, as the start sets it.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode[] keysDown = new KeyCode[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Engine.Print("vibrate"); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { Engine.Print("sound: " + clip.name); }
    }

    /// <summary>Ints, floats and strings by key; a file holds a line a key: type, name and value, tab-separated.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }

        public static void Load(string path)
        {
            foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
            {
                if (f[0] == "int") values[f[1]] = int.Parse(f[2], CultureInfo.InvariantCulture);
                else if (f[0] == "float") values[f[1]] = float.Parse(f[2], CultureInfo.InvariantCulture);
                else values[f[1]] = f[2];
            }
        }

        public static void Save(string path)
        {
            File.WriteAllLines(path, values.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string")
                + "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The engine's social API; the scripts import the namespace and call nothing in it.</summary>
    public interface ILocalUser { }
}

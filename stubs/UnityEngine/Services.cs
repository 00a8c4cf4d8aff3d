// Stand-in for the game engine's services: log, saved settings, resources, screen, keys and the
// application. There is no device: the screen is a fixed size, keys come from the start, and
// OpenURL prints the address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Kept in memory, and written to a text file when the start names one.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Reads the saved values from path and writes every change back to it (for the start).</summary>
        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t', 3);
                if (parts.Length < 3) continue;
                values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : parts[2];
            }
        }

        internal static void Forget()
        {
            file = null;
            values.Clear();
        }

        static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(v => (v.Value is int ? "int" : "string") + "\t" + v.Key + "\t" + v.Value));
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void SetInt(string key, int value) { values[key] = value; Save(); }

        public static void SetString(string key, string value) { values[key] = value; Save(); }

        public static void DeleteAll() { values.Clear(); Save(); }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder prefab named path, with an Image and an Animator, outside the scene.</summary>
        public static Object Load(string path)
        {
            var prefab = new GameObject(path);
            Engine.LeaveScene(prefab);
            prefab.AddComponent<Image>();
            prefab.AddComponent<Animator>();
            return prefab;
        }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum KeyCode { Escape, Delete }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.heldKey == key;
    }

    public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int loadedLevel => Engine.loadedLevel;
        public static void LoadLevel(int index) => Engine.LoadLevel(index);
        public static void Quit() => Engine.QuitRequested = true;
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadLevel(sceneBuildIndex);
    }
}

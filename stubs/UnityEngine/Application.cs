// Stand-in for the Unity engine (the host, not rebuilt): the player, the log, random numbers and
// stored preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The last level asked for, or null.</summary>
        public static string levelAsked;
        public static bool quitting;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            levelAsked = name;
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>From min to max, max excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    /// <summary>Kept as key=value lines in PlayerPrefs.txt in the working directory.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, int> Load() => File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Load().TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            var all = Load();
            all[key] = value;
            File.WriteAllLines(path, all.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
}

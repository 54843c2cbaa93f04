// Stand-in for Unity (not Unity itself): saved settings, audio, randomness, screen, logging, and
// Social, whose game service (Google Play Games) is not here: progress reports only log and fail.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, string> values;

        /// <summary>Host only: a plain key=value file read on first use and written on every change; null keeps values in memory.</summary>
        public static string path { get => file; set { file = value; values = null; } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (file != null && File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                return values;
            }
        }

        static void Save()
        {
            if (file == null) return;
            var lines = new List<string>();
            foreach (var pair in Values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(file, lines);
        }

        public static void SetInt(string key, int value) => SetString(key, value.ToString());
        public static int GetInt(string key) => Values.TryGetValue(key, out string s) && int.TryParse(s, out int v) ? v : 0;
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static string GetString(string key) => Values.TryGetValue(key, out string s) ? s : "";
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop, mute;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Social
    {
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log(FormattableString.Invariant($"ReportProgress {achievementID} {progress}"));
            callback(false);
        }
    }
}

// Imported by the scripts only; a namespace needs a type to be imported from another assembly.
namespace UnityEngine.Audio { internal class AudioNamespace { } }
namespace TMPro { internal class TMProNamespace { } }

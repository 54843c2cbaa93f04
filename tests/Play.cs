using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each case from the program's own boot and reads the game's state.</summary>
static class Play
{
    public static StringWriter Log;

    /// <summary>Boots with prefs in memory and empty (or from a file), the log captured.</summary>
    public static void Boot(string prefsPath = null)
    {
        Log = new StringWriter();
        Console.SetOut(Log);
        Player.isLob = Player.isHold = false;
        Host.Boot(prefsPath);
    }

    /// <summary>Goes to a scene the way the game does, through Loading.</summary>
    public static void Go(string scene)
    {
        LoadManager.instance.LeadLevel(scene);
        Host.Wait(1);
    }

    public static string Scene => SceneManager.GetActiveScene().name;
    public static T Get<T>(string path) => Host.Find(path).GetComponent<T>();
    public static string Text(string path) => Get<Text>(path).text;
    public static bool Shown(string path) => Host.Find(path) is GameObject go && go.activeInHierarchy;
    public static AudioSource Sound(string name) => Array.Find(SoundManager.instance.sounds, s => s.name == name).source;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);

    /// <summary>The newest egg of that colour thrown, or null.</summary>
    public static Rigidbody LastEgg(string colour)
    {
        Rigidbody found = null;
        foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects())
            if (go.name == "Egg" + colour + "(Clone)") found = go.GetComponent<Rigidbody>();
        return found;
    }

    public static int Count(string text, string part) => text.Split(part).Length - 1;
}

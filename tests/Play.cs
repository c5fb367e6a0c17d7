using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host as a player would: typed commands, and what the screen and PlayerPrefs then hold.</summary>
public static class Play
{
    private static StringWriter output;

    /// <summary>Starts the game on the Menu scene with the given saved keys, or none.</summary>
    public static void Start(params (string key, int value)[] saved)
    {
        PlayerPrefs.path = null;
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Restart();
    }

    /// <summary>Starts the game again, keeping what was saved.</summary>
    public static void Restart()
    {
        Console.SetOut(output = new StringWriter());
        Host.Start();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands) Host.Execute(command);
        return output.ToString();
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static MenuManager Menu => Find("MenuManager").GetComponent<MenuManager>();
    public static string Text(string name) => Find(name).GetComponent<Text>().text;
    public static bool Shown(string name) => Find(name) != null;
    public static int Saved(string key) => PlayerPrefs.GetInt(key, -1);
}

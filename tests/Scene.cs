using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start does, with its own empty saved preferences, and drives
/// it with the start's typed commands; what the game prints is kept in output.
/// </summary>
public abstract class Scene : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Scene()
    {
        PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "kitchen-tests-prefs.txt");
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Program.Start();
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Assert.True(Program.Run(command));
    }

    protected static T Find<T>(string name) => Host.Find(name).GetComponent<T>();

    protected static string TextOf(string name) => Find<Text>(name).text;

    protected static string SpriteOf(GameObject go) => go.GetComponent<Image>().sprite.name;

    protected static bool Shown(string name) => Host.Find(name) != null;

    /// <summary>How many active objects of that name the start's show lists.</summary>
    protected static int Count(string name) => Regex.Matches(Host.Describe(), "^ *" + Regex.Escape(name) + "( |$)", RegexOptions.Multiline).Count;

    /// <summary>A level with a 10-second clock whose goal is met by serving the fries-only customer.</summary>
    protected static void CompleteLevel()
    {
        Run("wait 0.1");
        ItemsEconomy.instance.targetTime = 10;
        ItemsEconomy.instance.targetCoins = 5;
        Run("scene 1", "wait 2", "tap Fryer", "wait 4.5", "tap Fries(Clone)", "wait 0.5", "tap Fries(Clone)", "wait 6");
    }
}

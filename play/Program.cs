/*
 * Drives the engine from the console: Start resets the host, registers the scenes and opens scene
 * 1, then Main hands each typed line to Run until input ends or quit is typed. A failing command
 * prints its error and the loop goes on.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: opens the kitchen and reads typed commands, doing the host's part of the engine.
/// </summary>
public static class Program
{
    public const string Commands = "commands: tap NAME, wait SECONDS, key escape, scene N (0 shop, 1 kitchen, 2 ad sample), show, quit";

    public static void Main()
    {
        Start();
        Console.WriteLine(Commands);
        // The prompt is shown only for a terminal, so piped commands print no prompts.
        bool prompt = !Console.IsInputRedirected;
        while (true)
        {
            if (prompt) Console.Write("> ");
            string line = Console.ReadLine();
            try
            {
                if (line == null || !Run(line)) break;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    /// <summary>A fresh engine with the scenes registered and the kitchen open.</summary>
    public static void Start()
    {
        Host.Reset();
        Scenes.Register();
        Host.LoadScene(1);
    }

    /// <summary>Runs one typed command; false for quit.</summary>
    public static bool Run(string line)
    {
        // Splits into at most two parts, so a name with spaces stays whole: "tap Patty Bun" gives
        // "tap" and "Patty Bun".
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "": break;
            case "tap":
                if (!Host.Tap(argument)) Console.WriteLine("nothing to tap is called " + argument);
                break;
            // The invariant culture reads "0.5" the same on every locale; a bad number throws and
            // Main prints it.
            case "wait": Host.Wait(float.Parse(argument, CultureInfo.InvariantCulture)); break;
            // Any other key falls to default and prints the command list.
            case "key" when argument == "escape": Host.Press(KeyCode.Escape); break;
            case "scene": Host.LoadScene(int.Parse(argument)); break;
            case "show": Console.Write(Host.Describe()); break;
            case "quit": return false;
            default: Console.WriteLine(Commands); break;
        }
        return true;
    }
}

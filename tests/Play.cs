using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example host, as a player typing commands, with PlayerPrefs in memory.
public abstract class Play
{
    /// <summary>
    /// Whether the game still runs after the last command. QuitApp makes it false.
    /// </summary>
    protected static bool Running;

    // A fresh start of the game at that scene, with these values already saved.
    protected static string Start(string scene, params (string key, int value)[] saved)
    {
        // Clears saved values and the static flags, which would otherwise carry over from the
        // previous test.
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        StoreController2.RateShown = false;
        MissionCompleteController.PlayRateChk = false;
        MainMenuController.PreviousScene = null;
        return Output(() => Host.Start(scene, null));
    }

    // What the command printed: sounds, opened addresses and the screen.
    protected static string Do(string command) => Output(() => Host.Run(command));

    /// <summary>
    /// Returns -1 for a key never saved, since tests also check for a saved 0.
    /// </summary>
    protected static int Saved(string key) => PlayerPrefs.GetInt(key, -1);

    protected static string Output(Func<bool> action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Running = action();
        }
        finally
        {
            // Restored in finally so a failing command cannot leave the console captured.
            Console.SetOut(console);
        }
        return output.ToString();
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example host in this process, as a fresh run of the game: its prefs in a folder of
/// the tests' own, AppController's statics as a new process has them, no ad cached.
/// </summary>
public abstract class Play
{
    /// <summary>The commands that lead from level i to level i + 1.</summary>
    static readonly string[] steps =
    {
        "wait 6", "tap play", "tap type1", "tap flavour2", "tap door\ntap arrow",
        "event jug ShowNextBtn\ntap next", "event jar ShowNextBtn\ntap next", "event spoon ShowNextBtn\ntap next",
        "event bowl ShowBtn\ntap next", "event stoveKnob nextBtnActive\ntap next",
        "event flavourJar nextBtnActive\ntap next", "event bowl NextBtn\ntap next",
    };

    /// <summary>Three toppings and the wrapper: the four pieces that finish decorating.</summary>
    protected const string Pieces = "tap toppingsBtn\ntap toppings1\ntap toppingsBtn\ntap toppings2\ntap toppingsBtn\ntap toppings3\ntap wrappersBtn\ntap wrappers1";

    protected const string Activity = "com.unity3d.player.UnityPlayer.currentActivity.";

    protected Play()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "game-tests"));
        PlayerPrefs.DeleteAll();
        FreshRun();
    }

    protected static void FreshRun()
    {
        foreach (var field in typeof(AppController).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        AppController.isSound = true;
        Chartboost.CBBinding.showInterstitial("GameLoopEnd");
        Chartboost.CBBinding.showInterstitial("MainMenu");
    }

    /// <summary>Starts the game at level 0 and runs the commands; returns what it printed.</summary>
    protected static string Game(params string[] commands)
    {
        return Output(() => Program.Start()) + More(commands);
    }

    /// <summary>Goes on with the game where it stands.</summary>
    protected static string More(params string[] commands)
    {
        return Output(() => Program.Run(new StringReader(string.Join("\n", commands))));
    }

    static string Output(Action run)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        run();
        return output.ToString();
    }

    /// <summary>The commands from level 0 to the level, then the others.</summary>
    protected static string[] To(int level, params string[] then)
    {
        return Steps(0, level).Concat(then).ToArray();
    }

    protected static string[] Steps(int from, int to)
    {
        return steps.Skip(from).Take(to - from).ToArray();
    }

    /// <summary>What was printed from the first line that starts so.</summary>
    protected static string From(string output, string start)
    {
        output = "\n" + output;
        int at = output.IndexOf("\n" + start, StringComparison.Ordinal);
        Assert.True(at >= 0, "not printed: " + start);
        return output.Substring(at + 1);
    }

    /// <summary>Each line is printed, in this order.</summary>
    protected static void InOrder(string output, params string[] lines)
    {
        var printed = output.Split('\n');
        int at = 0;
        foreach (var line in lines)
        {
            at = Array.IndexOf(printed, line, at) + 1;
            Assert.True(at > 0, "not printed in order: " + line + "\n" + output);
        }
    }

    protected static int Count(string output, string line)
    {
        return output.Split('\n').Count(l => l == line);
    }

    protected static T Of<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}

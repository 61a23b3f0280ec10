using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a game as the player does, with its own prefs file, and runs commands.</summary>
public abstract class Play : IDisposable
{
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".prefs");

    bool started;

    protected void Start(string game)
    {
        // errors of a start before this one in the same test
        if (started) Assert.Empty(Host.Errors);
        started = true;
        Host.Echo = false;
        // a new start of the game holds no ride state in memory; an earlier test may have left some
        StaticVariables.checkPointCrossed = false;
        StaticVariables.tempGameTime = 0;
        StaticVariables.coinTempCount = 0;
        typeof(Levelcomplete).GetField("setupCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        GoogleIABManager.RemoveAllListeners();
        Analytics.gua.Hits.Clear();
        AndroidJavaObject.Calls.Clear();
        AndroidJavaObject.Pending.Clear();
        Game.Start(game, PrefsFile);
    }

    /// <summary>Runs typed commands, one a line.</summary>
    protected void Do(params string[] commands) { foreach (var c in commands) Commands.Run(c); }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static bool Logged(string text) => Host.Log.Any(l => l.Contains(text));

    public void Dispose()
    {
        Assert.Empty(Host.Errors);
        if (File.Exists(PrefsFile)) File.Delete(PrefsFile);
    }
}

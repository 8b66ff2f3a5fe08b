using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does, from a fresh scene, clock and PlayerPrefs file,
/// and drives it with the example's commands, one frame after each.
/// </summary>
public abstract class Game : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

    protected Game()
    {
        Program.Start(prefsFile);
    }

    protected static dataControl Data
    {
        get { return Get<dataControl>("dataControl"); }
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
            Host.Frame(Program.Step);
        }
    }

    protected static T Get<T>(string name)
    {
        return Program.Find(name).Select(g => g.GetComponent<T>()).First(c => c != null);
    }

    protected static bool Shown(string name)
    {
        return Program.Find(name).Length > 0;
    }

    /// <summary>
    /// Quits as Application.Quit does and starts the game again on the same PlayerPrefs file.
    /// </summary>
    protected void Restart()
    {
        Host.Quit();
        Program.Start(prefsFile);
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }
}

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
    protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

    protected Game()
    {
        Program.Start(PrefsFile);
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

    /// <summary>
    /// Has the breed adopted (its flag set, as the adoption does) and names it "Bori".
    /// </summary>
    protected static Dog NamedDog(string breed)
    {
        typeof(dataControl).GetField("Have" + breed).SetValue(Data, 1);
        Run("wait 0.1", "type " + breed + "/NameField Bori", breed + " SaveDogName");
        return Get<Dog>(breed);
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
        Program.Start(PrefsFile);
    }

    /// <summary>
    /// Edits the leave time in the PlayerPrefs file, as a player could, and starts the game again.
    /// </summary>
    protected void LeftHoursAgo(double hours)
    {
        string left = "string\tOldTime\t" + DateTime.Now.AddHours(-hours).ToString("MMddyyyyHHmmss");
        File.WriteAllLines(PrefsFile, File.ReadAllLines(PrefsFile).Select(line => line.StartsWith("string\tOldTime\t") ? left : line));
        Program.Start(PrefsFile);
    }

    public void Dispose()
    {
        File.Delete(PrefsFile);
    }
}

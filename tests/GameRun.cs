// Runs the game through the host program in its own process, as a player would: a new data folder,
// the host's commands on standard input, and what it prints.
using System;
using System.Diagnostics;
using System.IO;

// Tests that run the game in this process share the engine's static state: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class GameRun
{
    /// <summary>A new empty folder for the player files.</summary>
    public static string NewDataFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Starts the game at scene 0 with the player files in <paramref name="data"/>, runs the commands and returns what the host printed.</summary>
    public static string Host(string data, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Host.dll")}\" --data \"{data}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        using Process host = Process.Start(start);
        var error = host.StandardError.ReadToEndAsync();
        host.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }
}

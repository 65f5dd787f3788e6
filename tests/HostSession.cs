// The host run as a session, for the mini game tests: commands go in a few at a time and the test
// reads what they printed (and the player's file) before it sends the next ones, as a player who
// looks at the screen would.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

public sealed class HostSession : IDisposable
{
    const string Kraj = "kraj";
    readonly Process host;

    readonly string data;

    /// <summary>
    /// Starts the game at scene 0 for a new player whose map is open up to map level <paramref name="level"/>
    /// and who last played the level before it, so that the map stands on <paramref name="level"/>.
    /// </summary>
    public HostSession(int level)
    {
        data = MiniGameTests.NewPlayerWithMapOpenTo(level);
        MiniGameTests.WriteAt(data, 41, (level - 1).ToString("000"));
        var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "Host.dll")}\" --data \"{data}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        host = Process.Start(start);
        Run("frames 30");
    }

    public string PlayerFile => MiniGameTests.PlayerFile(data);

    /// <summary>Writes characters into the player's file at an offset, between commands.</summary>
    public void WriteAt(int offset, string characters) => MiniGameTests.WriteAt(data, offset, characters);

    /// <summary>Sends the commands and returns what the host printed for them.</summary>
    public string Run(params string[] commands)
    {
        foreach (string command in commands) host.StandardInput.WriteLine(command);
        host.StandardInput.WriteLine(Kraj);
        var output = new StringBuilder();
        string line;
        while ((line = host.StandardOutput.ReadLine()) != null && line != "unknown command " + Kraj) output.AppendLine(line);
        return output.ToString();
    }

    /// <summary>From the main menu: Play, then the map's Play on the level it stands on.</summary>
    public string PlayFromMap() => Run("mouse mustraGlavniMeniPlay0(Clone)", "click", "frames 30", "mouse mustraMapaPlay0(Clone)", "click", "frames 40");

    /// <summary>From the main menu to the level saved half played: Play, the map's Play and Continue.</summary>
    public string ContinueFromMap() => Run(MiniGameTests.ContinueSavedGame);

    /// <summary>Clicks an object by name and lets the frames run.</summary>
    public string Click(string name, int frames = 20) => Run("mouse " + name, "click", "frames " + frames);

    /// <summary>Leave Current Level, Yes: the game so far is saved and the main menu comes back.</summary>
    public string Leave() => Run("mouse mustraBackToMainMenu0(Clone)", "click", "frames 20", "mouse mustraLeaveCurrentLevelYes0(Clone)", "click", "frames 30");

    /// <summary>The text an object shows, by name; it fails when the object shows none.</summary>
    public string Text(string name) =>
        Regex.Match(Run("show " + name), "\"(.*)\"") is { Success: true } m ? m.Groups[1].Value : throw new InvalidOperationException(name + " shows no text");

    /// <summary>Positions of the active objects whose names contain <paramref name="name"/>.</summary>
    public List<(float x, float y)> Positions(string name)
    {
        var positions = new List<(float, float)>();
        foreach (Match m in Regex.Matches(Run("show " + name), @"^  \S*" + Regex.Escape(name) + @"\S* \((-?[\d.]+), (-?[\d.]+)\)", RegexOptions.Multiline))
            positions.Add((float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)));
        return positions;
    }

    public void Dispose()
    {
        host.StandardInput.WriteLine("quit");
        host.StandardInput.Close();
        host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        host.Dispose();
    }
}

/// <summary>
/// The sequences to find in MiniGame04, 14 and 24, as the player's file keeps them once the game is
/// left half played (from 3200, five characters each: column, row, direction 1-8, length, found),
/// and the drags that circle them on the matrix.
/// </summary>
public static class Nizovi
{
    static readonly int[] KorakKolone = { 0, 1, 1, 0, -1, -1, -1, 0, 1 };
    static readonly int[] KorakReda = { 0, 0, 1, 1, 1, 0, -1, -1, -1 };

    public static List<(int kolona, int red, int pravac, int duzina, bool nadjen)> IzFajla(string file, int broj)
    {
        var nizovi = new List<(int, int, int, int, bool)>();
        for (int i = 0; i < broj; i++)
        {
            string s = file.Substring(3200 + 5 * i, 5);
            nizovi.Add((s[0] - '0', s[1] - '0', s[2] - '0', s[3] - '0', s[4] == '1'));
        }
        return nizovi;
    }

    /// <summary>Press on the sequence's first element, drag to the element <paramref name="duzina"/> - 1 steps on, release.</summary>
    public static string[] Zaokruzi((int kolona, int red, int pravac, int duzina, bool nadjen) niz, float x0, float y0, int duzina)
    {
        int kolona = niz.kolona + KorakKolone[niz.pravac] * (duzina - 1);
        int red = niz.red + KorakReda[niz.pravac] * (duzina - 1);
        return new[]
        {
            Mouse(x0 + 100 * niz.kolona, y0 - 100 * niz.red), "press",
            Mouse(x0 + 100 * kolona, y0 - 100 * red), "release", "frames 2",
        };
    }

    static string Mouse(float x, float y) => string.Create(CultureInfo.InvariantCulture, $"mouse {x} {y}");
}

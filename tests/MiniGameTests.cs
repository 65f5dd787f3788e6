// What the mini game tests share: a new player whose map is open up to a mini game's map
// level, the commands that start a map level or continue a saved one, and the player's file.
using System.IO;

public static class MiniGameTests
{
    /// <summary>
    /// A new player typed at the first run, in a new data folder, with the map open up to
    /// <paramref name="level"/>: the highest level played (characters 20-22) stands for the levels
    /// before it, as the map reads it.
    /// </summary>
    public static string NewPlayerWithMapOpenTo(int level)
    {
        string data = GameRun.NewDataFolder();
        GameRun.Host(data, "frames 10", "type Ana", "key enter", "frames 10");
        WriteAt(data, 20, (level - 1).ToString("000"));
        return data;
    }

    /// <summary>Main menu Play, the map level at (x, y) on the map as it opens, and the map's Play.</summary>
    public static string[] StartMapLevel(string x, string y) =>
        new[] { "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20", "mouse " + x + " " + y, "click", "mouse mustraMapaPlay", "click", "frames 30" };

    /// <summary>Main menu Play, the map's Play on the level left half played, and Continue.</summary>
    public static readonly string[] ContinueSavedGame =
        { "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20", "mouse mustraMapaPlay", "click", "frames 10", "mouse mustraMapaContinue", "click", "frames 30" };

    /// <summary>The first-level explanation's OK, and the leave button answered Yes: the round is saved.</summary>
    public static readonly string[] ExplanationOkThenLeaveYes =
        { "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20", "mouse mustraBackToMainMenu", "click", "frames 20", "mouse mustraLeaveCurrentLevelYes", "click", "frames 30" };

    public static string PlayerFile(string data) => File.ReadAllText(Path.Combine(data, "Player1.text"));

    public static void WriteAt(string data, int offset, string characters)
    {
        string text = PlayerFile(data);
        File.WriteAllText(Path.Combine(data, "Player1.text"), text.Substring(0, offset) + characters + text.Substring(offset + characters.Length));
    }
}

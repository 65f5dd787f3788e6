// The hidden-object levels, through Level01 (map level 1, scene 2) as a new player meets it, and
// Level02 (map level 3) for an item worth 400.
// A round left with Leave is saved in the player's file: characters 100 + 2i say whether item i is
// wanted, 33-36 hold the time left (mmss), 300 + level - 1 the level's stars, 1000 + 10 (level - 1)
// its best points. Items 45-59 lie in the hidden location, seen through its window at (x - 10000, y + 64).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Each test drives the game through GameRun or HostSession with a script of input commands
/// ("frames n", "mouse", "click", "show name"), then checks the printed output and the player's
/// file.
/// </summary>
public class LevelTests
{
    /// <summary>
    /// From a fresh data folder it types the name Ana, goes from the main menu to the map, presses
    /// Play and dismisses the first-level explanation.
    /// </summary>
    static readonly string[] NewPlayerStartsLevel1 =
    {
        "frames 10", "type Ana", "key enter", "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20",
        "mouse -897 -42", "click", "mouse mustraMapaPlay", "click", "frames 60", "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20",
    };

    /// <summary>
    /// Opens the map's Continue for a round saved earlier, so the level resumes from the player's
    /// file.
    /// </summary>
    static readonly string[] ContinueSavedRound =
        { "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20", "mouse mustraMapaPlay", "click", "frames 10", "mouse mustraMapaContinue", "click", "frames 60" };

    static readonly string[] LeaveYes = { "mouse mustraBackToMainMenu", "click", "frames 20", "mouse mustraLeaveCurrentLevelYes", "click", "frames 30" };

    /// <summary>A round of Level01 left at once and saved, and where the hidden location's items lie (its door opened before leaving).</summary>
    static readonly Lazy<(string data, Dictionary<int, string> hidden)> SavedRound = new Lazy<(string, Dictionary<int, string>)>(() =>
    {
        string data = GameRun.NewDataFolder();
        // The door is opened before leaving so that "show mustraPredmeti" prints the hidden items
        // at their positions in the hidden location.
        string output = GameRun.Host(data, NewPlayerStartsLevel1.Concat(new[] { "mouse mustraPortDoSkrivenePozadine", "click", "frames 20", "show mustraPredmeti" }).Concat(LeaveYes).ToArray());
        // Each printed "mustraPredmetiN(Clone) (x, y)" with N of 45 or more becomes a mouse
        // command at the window point. For example, (10100.5, 20) becomes "mouse 100.5 84".
        var hidden = Regex.Matches(output, @"mustraPredmeti(\d+)\(Clone\) \((-?[\d.]+), (-?[\d.]+)\)").Where(m => int.Parse(m.Groups[1].Value) >= 45)
            .ToDictionary(m => int.Parse(m.Groups[1].Value), m => $"mouse {Number(m.Groups[2].Value) - 10000} {Number(m.Groups[3].Value) + 64}");
        return (data, hidden);
    });

    /// <summary>
    /// InvariantCulture keeps "." as the decimal point whatever the machine's locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// Because SavedRound is Lazy, the saved round is played once and each test works on its own
    /// copy with the time left overwritten, for example "0045" for 45 seconds.
    /// </summary>
    static string CopyOfSavedRound(string timeLeft)
    {
        string data = GameRun.NewDataFolder();
        File.WriteAllText(Path.Combine(data, "Player1.text"), MiniGameTests.PlayerFile(SavedRound.Value.data));
        MiniGameTests.WriteAt(data, 33, timeLeft);
        return data;
    }

    /// <summary>Clicks on the given main-picture items, then through the hidden location's door on the given hidden items.</summary>
    static IEnumerable<string> Find(IEnumerable<int> items) =>
        items.Where(i => i < 45).SelectMany(i => new[] { $"mouse mustraPredmeti{i}(Clone)", "click", "frames 2" })
            .Concat(new[] { "mouse mustraPortDoSkrivenePozadine", "click", "frames 20" })
            .Concat(items.Where(i => i >= 45).SelectMany(i => new[] { SavedRound.Value.hidden[i], "click", "frames 2" }));

    /// <summary>
    /// Item i is wanted when character 100 + 2i is '1'; item 3, for instance, is read from
    /// character 106.
    /// </summary>
    static IEnumerable<int> Wanted(string file) => Enumerable.Range(0, 60).Where(i => file[100 + 2 * i] == '1');

    /// <summary>
    /// Takes the last printed value of the named text and drops the '.' thousands separator, so
    /// "14.250" gives 14250.
    /// </summary>
    static int Points(string output, string text) => int.Parse(Regex.Matches(output, text + @" \(.*\) ""([\d.]+)""").Last().Groups[1].Value.Replace(".", ""));

    // Level01's star thresholds on map level 1 (PostaviBrojLevelaIPreostaloVreme).
    static int Stars(int points) => points >= 14100 ? 3 : points >= 11400 ? 2 : points >= 1000 ? 1 : 0;

    static string Last(string output, string prefix) => output.Split('\n').Last(l => l.StartsWith(prefix)).Trim();

    /// <summary>
    /// Mirrors LokalizujPrikazTextScore with '.' as the separator: 999 is shown as "999" and 1005
    /// as "1.005".
    /// </summary>
    static string Shown(int points) => points < 1000 ? $"{points}" : $"{points / 1000}.{points % 1000:000}";

    [Fact]
    public void ALevelStartedFromTheMapIsPlayedToTheEndAndTheMapAndThePlayersFileCountIt()
    {
        string data = GameRun.NewDataFolder();
        string output = GameRun.Host(data, NewPlayerStartsLevel1.Concat(Find(Enumerable.Range(0, 60)))
            .Concat(new[] { "frames 400", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40", "show ispisScoreGame" }).ToArray());

        int points = Points(output, "textLevelCompleted");
        string file = MiniGameTests.PlayerFile(data);
        Assert.Contains("state 100600", output);
        Assert.Equal(("scene 1", "state 95020"), (Last(output, "scene"), Last(output, "state")));
        Assert.Contains($"ispisScoreGame (-840, -585) \"{Shown(points)}\"", output);
        Assert.Equal("001000", file.Substring(20, 6));
        Assert.Equal((char)('0' + Stars(points)), file[300]);
        // Best points are stored zero-padded to seven digits, so 14250 appears as "0014250".
        Assert.Equal(points.ToString("0000000"), file.Substring(1000, 7));
    }

    [Fact]
    public void PointsAreTheItemsFoundPlusFifteenForEachSecondLeftAndTheStarsFollowThem()
    {
        // "0600" starts the round with 360 seconds, which is why secondsLeft must fall between 1
        // and 359.
        string data = CopyOfSavedRound("0600");
        // Score and clock are looked at until the round-finished panel starts counting them over.
        string output = GameRun.Host(data, ContinueSavedRound.Concat(Find(Wanted(MiniGameTests.PlayerFile(data))))
            .Concat(Enumerable.Repeat(new[] { "frames 3", "show textScore", "show textTime" }, 20).SelectMany(c => c))
            .Concat(new[] { "frames 400", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40" }).ToArray());

        // The score counts up while found items are added, so the largest sampled value is the
        // final one.
        int score = Regex.Matches(output, @"textScore \(.*\) ""([\d.]+)""").Max(m => int.Parse(m.Groups[1].Value.Replace(".", "")));
        int secondsLeft = Regex.Matches(output, @"textTime \(.*\) ""Time:\s*(\d\d):(\d\d)""").Max(m => 60 * int.Parse(m.Groups[1].Value) + int.Parse(m.Groups[2].Value));
        int points = Points(output, "textLevelCompleted");
        Assert.InRange(secondsLeft, 1, 359);
        // For example, a score of 5000 with 300 seconds left gives 5000 + 4500 = 9500, below
        // 11400, which is one star.
        Assert.Equal(score + 15 * secondsLeft, points);
        Assert.Equal(1, Stars(points));
        Assert.Equal('1', MiniGameTests.PlayerFile(data)[300]);
    }

    [Fact]
    public void WhenTimeRunsLowWatchOutAndRelaxedModeAskFirstThenTimesUpAndTryAgainDealsANewRound()
    {
        // With only 45 seconds left, the watch-out panel appears first, then relaxed mode, then
        // Time's Up when the clock ends.
        string data = CopyOfSavedRound("0045");
        string output = GameRun.Host(data, ContinueSavedRound.Concat(new[] { "frames 100", "show textUMeniju0", "mouse mustraWatchOutOK", "click", "frames 20",
            "show textUMeniju0", "mouse mustraRelaxedModeOK", "click", "frames 900", "show textUMeniju0", "mouse mustraTimesUpTryAgain", "click", "frames 80", "show textTime", "show textScore" }).ToArray());

        string[] titles = Regex.Matches(output, @"textUMeniju0 \(.*\) ""(.*)""").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(new[] { "Watch Out!", "Relaxed Mode", "Time's Up!" }, titles);
        // Try Again deals a new round whose clock restarts near 15:00 and reads 14:5x after 80
        // frames.
        Assert.Matches(@"textTime \(.*\) ""Time:\s*14:5\d""", output);
        Assert.Contains("textScore (-887, 491) \"0\"", output);
        Assert.Equal("state 100010", Last(output, "state"));
        // Character 37 is the one UpisiUFilePromenuModaTimedRelaxedMode writes; OK is pressed
        // without touching the toggle, so it stays '0'.
        Assert.Equal('0', MiniGameTests.PlayerFile(data)[37]);
    }

    [Fact]
    public void AFoundItemShowsTheMarkerOfItsPoints()
    {
        // Map level 3 (Level02): a round left at once, then its first listed item changed to the Fork (item 1, worth 400).
        using var game = new HostSession(3);
        game.PlayFromMap();
        game.Run(LeaveYes.Prepend("frames 20").ToArray());
        // Characters 600 to 602 hold the index of the first listed item. Its wanted flag is
        // cleared, the index is set to 1 and item 1's flag at 102 is set.
        game.WriteAt(100 + 2 * int.Parse(game.PlayerFile.Substring(600, 3)), "0");
        game.WriteAt(600, "001");
        game.WriteAt(102, "1");
        game.ContinueFromMap();
        string output = game.Run(new[] { "frames 30", "mouse mustraPredmeti1(Clone)", "click" }.Concat(Enumerable.Repeat(new[] { "frames 3", "show mustraPrikazPoena" }, 30).SelectMany(c => c)).ToArray());

        Assert.Contains("mustraPrikazPoena2(Clone)", output);
        Assert.DoesNotContain("mustraPrikazPoena0(Clone)", output);
        Assert.Equal("400", game.Text("textScore"));
    }

    [Fact]
    public void LeaveAsksFirstNoPlaysOnAndYesSavesTheRoundThatContinueBringsBack()
    {
        string data = GameRun.NewDataFolder();
        string output = GameRun.Host(data, NewPlayerStartsLevel1.Concat(new[] { "show ispisPredmeta", "mouse mustraBackToMainMenu", "click", "frames 20",
            "mouse mustraLeaveCurrentLevelNo", "click", "frames 20", "show dbgText" }).Concat(LeaveYes).Concat(ContinueSavedRound).Concat(new[] { "show ispisPredmeta" }).ToArray());
        // The output is cut at the first "state 100951", which the Yes of the leave dialog prints,
        // so left covers the round before Yes and continued covers everything after.
        string left = output.Substring(0, output.IndexOf("state 100951")), continued = output.Substring(left.Length);

        Assert.Contains("dbgText (0, 0) \"100010\"", left);
        Assert.StartsWith("state 100951\nscene 1\nstate 1\n", continued);       // Yes: the main menu
        Assert.Equal("001", MiniGameTests.PlayerFile(data).Substring(23, 3));
        Assert.Contains("state 95110", continued);
        // Listed(left) must not be empty, so the equality that follows cannot pass just because
        // both lists are empty.
        string Listed(string part) => string.Join(",", Regex.Matches(part, @"ispisPredmeta\d+ \(.*\) ""(.*)""").Select(m => m.Groups[1].Value));
        Assert.NotEqual("", Listed(left));
        Assert.Equal(Listed(left), Listed(continued));
    }
}

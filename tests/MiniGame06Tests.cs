// MiniGame06 (map levels 12, 24 … 120, scene 29): the picture's 28 tiles are clicked to turn by 90
// degrees until all stand upright. A round left with Leave is saved in the player's file (character
// 3000 + i holds tile i's quarter turns), which is how a test sees the turns the game dealt. The
// timed round at map level 12 lasts 10 minutes: the watch-out and times-up tests let it run down.
using System.Linq;
using Xunit;

public class MiniGame06Tests
{
    static string[] StartLevel12 => MiniGameTests.StartMapLevel("-564", "623");

    static string[] ClickTile(int tile) => new[] { $"mouse {-690 + 230 * (tile % 7)} {345 - 230 * (tile / 7)}", "click" };

    [Fact]
    public void TilesTurnedUprightFinishTheRoundAndTheMapCountsIt()
    {
        // Map level 120 plays the last of the ten pictures.
        string data = MiniGameTests.NewPlayerWithMapOpenTo(120);
        GameRun.Host(data, MiniGameTests.StartMapLevel("264", "7095").Concat(MiniGameTests.ExplanationOkThenLeaveYes).ToArray());
        string saved = MiniGameTests.PlayerFile(data);

        // A press on one tile released on another turns neither.
        string output = GameRun.Host(data, MiniGameTests.ContinueSavedGame.Concat(new[] { "mouse -690 345", "press", "mouse -460 345", "release" })
            .Concat(Enumerable.Range(0, 28).SelectMany(t => Enumerable.Repeat(ClickTile(t), (4 - (saved[3000 + t] - '0')) % 4).SelectMany(c => c)))
            .Concat(new[] { "frames 5", "show textScore", "frames 300", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40" }).ToArray());

        string file = MiniGameTests.PlayerFile(data);
        int points = int.Parse(file.Substring(2190, 7));
        Assert.Contains("state 110010\nstate 110161\nscene 29\n  textScore (-1079, 491) \"2.800\"\nstate 110600\n", output);
        Assert.Contains($"textLevelCompleted (130, 115) \"{points / 1000}.{points % 1000:000}\"", output);
        Assert.Contains("state 110612\nscene 1\nstate 95005\n", output);
        Assert.NotEqual('0', file[419]);                    // stars of map level 120
    }

    [Fact]
    public void WatchOutAndRelaxedModeComeBeforeTimesUpAndTryAgainStartsAnew()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(12);

        string output = GameRun.Host(data, StartLevel12.Concat(new[] { "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20",
            "frames 11300", "show textTime", "mouse mustraWatchOutOK", "click", "frames 20", "mouse mustraRelaxedModeOK", "click", "frames 900",
            "mouse mustraTimesUpTryAgain", "click", "frames 30", "show textTime" }).ToArray());

        Assert.Contains("state 110800\nstate 110801\nstate 110810\nscene 29\n  textTime (779, 491) \"Time:   00:40\"\n", output);
        Assert.Contains("state 110811\nstate 110812\nstate 110820\nstate 110821\nstate 110010\nstate 110700\n", output);
        Assert.Contains("state 110708\nstate 110001\nstate 110010\nscene 29\n  textTime (779, 491) \"Time:   09:59\"\n", output);
        Assert.Equal('0', MiniGameTests.PlayerFile(data)[37]);  // still timed
    }

    [Fact]
    public void TheRelaxedModeDialogSwitchesThePlayerToRelaxedMode()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(12);

        string output = GameRun.Host(data, StartLevel12.Concat(new[] { "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20",
            "frames 11300", "mouse mustraWatchOutOK", "click", "frames 20", "mouse levelTimedRelaxedModeToggle", "click",
            "mouse mustraRelaxedModeOK", "click", "frames 900", "show textTime" }).ToArray());

        Assert.Contains("state 110821\nstate 110010\nscene 29\n  textTime (779, 491) \"  RELAXED\"\n", output);
        Assert.DoesNotContain("state 110700", output);
        Assert.Equal('1', MiniGameTests.PlayerFile(data)[37]);
    }
}

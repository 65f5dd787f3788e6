// MiniGame05 (map levels 10, 22 … 118, scene 11): a hidden row of four objects is guessed by
// dragging objects from the shelf below onto the four places of the row; a full row is marked and
// the places guessed right stay. A round left with Leave is saved in the player's file (characters
// 3001-3004 hold the hidden row), which is how a test sees the row the game dealt.
using System.Linq;
using Xunit;

public class MiniGame05Tests
{
    // The dragged object follows the mouse only while the button is held: a frame passes before the release.
    static string[] Drag(int kind, int place) =>
        new[] { $"mouse {-700 + 170 * kind} -470", "press", $"mouse {-673 + 151 * place} 263", "frames 1", "release" };

    [Fact]
    public void TheHiddenRowGuessedFinishesTheRoundAndTheMapCountsIt()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(10);
        GameRun.Host(data, MiniGameTests.StartMapLevel("-132", "599").Concat(MiniGameTests.ExplanationOkThenLeaveYes).ToArray());
        string saved = MiniGameTests.PlayerFile(data);

        string output = GameRun.Host(data, MiniGameTests.ContinueSavedGame.Concat(Enumerable.Range(0, 4).SelectMany(p => Drag(saved[3001 + p] - '0', p)))
            .Concat(new[] { "frames 300", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40", "show mustraMapaZvezdica" }).ToArray());

        string file = MiniGameTests.PlayerFile(data);
        int points = int.Parse(file.Substring(1090, 7));
        Assert.Contains("state 110156\nstate 110160\nstate 110161\nstate 110600\n", output);  // the first row ends the round
        Assert.Contains($"textLevelCompleted (130, 115) \"{points / 1000}.{points % 1000:000}\"", output);
        Assert.Contains("state 110612\nscene 1\nstate 95005\n", output);
        Assert.Contains("mustraMapaZvezdica1(Clone) (-172, 313)", output);   // a star at map level 10
        Assert.Equal("010", file.Substring(20, 3));                         // map level 11 open
        Assert.NotEqual('0', file[309]);                                    // stars of map level 10
    }
}

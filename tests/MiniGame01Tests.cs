// MiniGame01 (map level 2, scene 3): the path's pieces are clicked to turn until the path joins
// its two ends. A round left with Leave is saved in the player's file (character 3000 + 2i holds
// piece i's kind, 3001 + 2i its turn), which is how a test sees the board the game dealt.
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MiniGame01Tests
{
    static string[] StartLevel2 => MiniGameTests.StartMapLevel("-681", "-63");

    static int Turn(string file, int piece) => file[3001 + 2 * piece] - '0';

    // Open sides of each turn, as MiniGame01.PostaviVeze: 1 left, 2 up, 3 right, 4 down.
    static readonly int[][] Sides = { new[] { 1, 3 }, new[] { 2, 4 }, new[] { 1, 2 }, new[] { 2, 3 }, new[] { 3, 4 }, new[] { 4, 1 } };

    static int Row(int piece) => piece < 13 ? 1 : (piece - 3) / 10 + 1;

    // The piece through that side, as the game traces the path; 53 is the far end.
    static int Next(int piece, int side)
    {
        bool firstInRow = piece == 3 || (piece > 12 && (piece - 3) % 10 == 0), lastInRow = (piece - 3) % 10 == 9;
        if (side == 1) return firstInRow ? -1 : piece - 1;
        if (side == 3) return lastInRow && piece != 52 ? -1 : piece + 1;
        if (side == 2) return Row(piece) > 1 ? piece - 10 : -1;
        return Row(piece) < 5 ? piece + 10 : -1;
    }

    // A way from the near end (into piece 3 from the left) to the far end, as (piece, turn) pairs.
    static List<(int, int)> Path(string file, int piece, int from, HashSet<int> used)
    {
        int kind = file[3000 + 2 * piece] - '0';
        foreach (int turn in kind == 1 ? new[] { 0, 1 } : kind == 2 ? new[] { 2, 3, 4, 5 } : new int[0])
        {
            if (!Sides[turn].Contains(from)) continue;
            int side = Sides[turn][0] == from ? Sides[turn][1] : Sides[turn][0];
            int next = Next(piece, side);
            if (next == 53) return new List<(int, int)> { (piece, turn) };
            if (next < 3 || next > 52 || !used.Add(next)) continue;
            var rest = Path(file, next, (side + 1) % 4 + 1, used);
            used.Remove(next);
            if (rest != null) { rest.Insert(0, (piece, turn)); return rest; }
        }
        return null;
    }

    static string[] ClickPiece(int piece) => new[] { $"mouse {-630 + 140 * ((piece - 3) % 10)} {266 - 140 * (Row(piece) - 1)}", "click" };

    /// <summary>The clicks that turn the saved board's pieces into a path: straights turn 0-1, curves 2-5.</summary>
    static IEnumerable<string> SolvingClicks(string file) =>
        Path(file, 3, 1, new HashSet<int> { 3 }).SelectMany(p =>
            Enumerable.Repeat(ClickPiece(p.Item1), ((p.Item2 - Turn(file, p.Item1)) % (p.Item2 < 2 ? 2 : 4) + 4) % (p.Item2 < 2 ? 2 : 4)).SelectMany(c => c));

    [Fact]
    public void APathJoinedEndToEndFinishesTheRoundAndTheMapCountsIt()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(2);
        GameRun.Host(data, StartLevel2.Concat(MiniGameTests.ExplanationOkThenLeaveYes).ToArray());

        string output = GameRun.Host(data, MiniGameTests.ContinueSavedGame.Concat(SolvingClicks(MiniGameTests.PlayerFile(data)))
            .Concat(new[] { "frames 400", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40" }).ToArray());

        string file = MiniGameTests.PlayerFile(data);
        int points = int.Parse(file.Substring(1010, 7));
        Assert.Contains("scene 3\nstate 110000\nstate 110001\nstate 110010\nstate 110160\nstate 110161\nstate 110600\n", output);
        Assert.Contains($"textLevelCompleted (130, 115) \"{points / 1000}.{points % 1000:000}\"", output);
        Assert.Contains("state 110611\nstate 110612\nscene 1\nstate 95005\n", output);
        Assert.NotEqual('0', file[301]);                    // stars of map level 2
    }

    // A board whose only way snakes through all fifty pieces, turning at each row's end: the longest
    // path the star trail can take. Piece 12 (centre (630, 266)), where it turns down, has its middle
    // star moved 20 units inward.
    [Fact]
    public void APathThroughEveryPieceFinishesTheRoundWithItsStarsAtTheCorners()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(2);
        GameRun.Host(data, StartLevel2.Concat(MiniGameTests.ExplanationOkThenLeaveYes).ToArray());
        for (int piece = 3; piece <= 52; piece++)
            MiniGameTests.WriteAt(data, 3000 + 2 * piece, new[] { 12, 22, 13, 23, 32, 42, 33, 43 }.Contains(piece) ? "22" : "10");

        string output = GameRun.Host(data, MiniGameTests.ContinueSavedGame.Concat(SolvingClicks(MiniGameTests.PlayerFile(data)))
            .Concat(new[] { "frames 400", "show mustraZvezdicaResenNivo" }).ToArray());

        Assert.Contains("state 110600\nstate 110601\nstate 110602\n", output);
        Assert.Contains("mustraZvezdicaResenNivo(Clone) (610, 246)", output);
    }

    [Fact]
    public void AClickTurnsOnlyThePieceClickedOneStepAndTheEndsDoNotTurn()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(2);
        string first = GameRun.Host(data, StartLevel2.Concat(new[] { "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20",
            "mouse mustraBackToMainMenu", "click", "frames 20", "mouse mustraLeaveCurrentLevelNo", "click", "frames 20" })
            .Concat(MiniGameTests.ExplanationOkThenLeaveYes.Skip(3)).ToArray());
        string before = MiniGameTests.PlayerFile(data);

        GameRun.Host(data, MiniGameTests.ContinueSavedGame.Concat(new[] { "mouse -630 266", "press", "mouse -490 266", "release", "mouse -910 266", "click" })
            .Concat(ClickPiece(13)).Concat(MiniGameTests.ExplanationOkThenLeaveYes.Skip(3)).ToArray());
        string after = MiniGameTests.PlayerFile(data);

        Assert.Contains("state 110902\nstate 110955\nstate 110956\nstate 110010\n", first);     // Leave, No: back to play
        int turn = Turn(before, 13);
        Assert.Equal(turn < 2 ? 1 - turn : (turn - 1) % 4 + 2, Turn(after, 13));
        for (int piece = 0; piece < 56; piece++)
            if (piece != 13) Assert.Equal(Turn(before, piece), Turn(after, piece));
    }
}

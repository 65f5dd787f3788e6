// MiniGame02 (map level 4, scene 5): the puzzle's 24 pieces are dragged with the mouse; a piece
// dropped near its place snaps in for 100 points. Pieces start where MiniGame02 lays them out and
// belong at their place in the picture, both from its own tables.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MiniGame02Tests
{
    static string[] StartLevel4 => MiniGameTests.StartMapLevel("-244", "53")
        .Concat(new[] { "mouse mustraObjasnjenjePrviNivoOK", "click", "frames 20" }).ToArray();

    // Where each piece starts (PostaviPocetnePozicijaElemenataPuzzle) and where it belongs
    // (PreracunajPozicijeElemenata: the picture's place moved by (-140, 270), y flipped).
    static readonly float[,] Start = { { -450, -250 }, { -850, 130 }, { -350, -125 }, { -300, -380 }, { -495, 120 }, { -880, 270 },
        { -870, -110 }, { -850, 390 }, { -610, 0 }, { 500, 390 }, { -280, 300 }, { -650, 270 }, { -530, 390 }, { -800, 270 },
        { 150, 390 }, { -665, -350 }, { -850, -125 }, { -550, -110 }, { -420, 240 }, { 850, 390 }, { -500, -350 }, { -200, 390 },
        { -310, 120 }, { -850, -350 } };
    static readonly float[,] Place = { { 129.5f, 96 }, { 285, 129.5f }, { 475, 96 }, { 665, 129.5f }, { 855, 96 }, { 1044, 129.5f },
        { 96, 285 }, { 285, 285 }, { 475, 285 }, { 665, 285 }, { 855, 285 }, { 1010.5f, 285 }, { 129.5f, 475 }, { 285, 475 },
        { 475, 475 }, { 665, 475 }, { 855, 475 }, { 1044, 475 }, { 96, 630.5f }, { 285, 664 }, { 475, 630.5f }, { 665, 664 },
        { 855, 630.5f }, { 1010, 664 } };

    static string[] Drag(float x, float y, float toX, float toY) =>
        new[] { FormattableString.Invariant($"mouse {x} {y}"), "press", FormattableString.Invariant($"mouse {toX} {toY}"), "release" };

    // Dropped 5 units off its place, within the snap.
    static string[] DragHome(int piece) => Drag(Start[piece, 0], Start[piece, 1], Place[piece, 0] - 140 + 5, 270 - Place[piece, 1] - 5);

    [Fact]
    public void EveryPieceDraggedToItsPlaceFinishesThePuzzleAndTheMapCountsIt()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(4);
        // Piece 16 lies over piece 6's start and is drawn above it, so it goes first.
        var order = new List<int> { 16 }.Concat(Enumerable.Range(0, 24).Where(p => p != 16));

        string output = GameRun.Host(data, StartLevel4.Concat(order.SelectMany(DragHome))
            .Concat(new[] { "show textScore", "frames 300", "show textLevelCompleted", "mouse mustraLevelFinishedContinue", "click", "frames 40" }).ToArray());

        string file = MiniGameTests.PlayerFile(data);
        int points = int.Parse(file.Substring(1030, 7));
        Assert.Contains("state 110010\nscene 5\n  textScore (-699, 491) \"2.400\"\nstate 110600\nstate 110601\n", output);
        Assert.Contains($"textLevelCompleted (130, 115) \"{points / 1000}.{points % 1000:000}\"", output);
        Assert.Contains("state 110612\nscene 1\nstate 95005\n", output);
        Assert.NotEqual('0', file[303]);                    // stars of map level 4
    }

    [Fact]
    public void APieceDroppedAwayFromItsPlaceStaysLooseAndAPlacedPieceNoLongerMoves()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(4);

        string output = GameRun.Host(data, StartLevel4.Concat(Drag(-450, -250, 300, 300))
            .Concat(new[] { "show Elementi0(", "show textScore" }).Concat(Drag(300, 300, -5.5f, 169))
            .Concat(Drag(-10.5f, 174, 300, 300)).Concat(new[] { "show Elementi0(", "show textScore" }).ToArray());

        Assert.Contains("mustraMiniGameElementi0(Clone) (300, 300)\nscene 5\n  textScore (-699, 491) \"0\"", output);
        Assert.Contains("mustraMiniGameElementi0(Clone) (-10.5, 174)\nscene 5\n  textScore (-699, 491) \"100\"", output);
    }

    [Fact]
    public void SkipAsksFirstAndSkippingOpensTheNextLevelWithoutStars()
    {
        string data = MiniGameTests.NewPlayerWithMapOpenTo(4);

        string output = GameRun.Host(data, StartLevel4.Concat(new[] { "mouse mustraSkip", "click", "frames 20", "mouse mustraSkipResume", "click", "frames 20",
            "mouse mustraSkip", "click", "frames 20", "mouse mustraSkipSkip", "click", "frames 30" }).ToArray());

        string file = MiniGameTests.PlayerFile(data);
        Assert.Contains("state 110210\nstate 110221\nstate 110010\nstate 110200\nstate 110201\nstate 110210\nstate 110211\nscene 1\nstate 95005\n", output);
        Assert.Equal("004", file.Substring(20, 3));         // map level 5 open
        Assert.Equal('0', file[303]);
    }
}

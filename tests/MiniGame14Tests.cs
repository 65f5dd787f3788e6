using System.Linq;
using Xunit;

// MiniGame14 (scene 21, map levels 32 and 44) through GameManager, MiniGame14ManagerScript and the
// class: find the seven listed sequences of elements in the 9 x 9 matrix by circling each with the mouse.
public class MiniGame14Tests
{
    const float X0 = 40, Y0 = 402;

    // Map level 32, left half played so that the player's file holds the matrix and its sequences.
    static HostSession LevelLeftHalfPlayed()
    {
        var igra = new HostSession(32);
        string output = igra.PlayFromMap() + igra.Leave();
        Assert.Contains("scene 21", output);
        Assert.Contains("state 110010", output);
        Assert.Equal("032", igra.PlayerFile.Substring(23, 3));
        return igra;
    }

    [Fact]
    public void CirclingEverySequenceFinishesTheRoundAndTheMapShowsItsPointsAndStars()
    {
        using HostSession igra = LevelLeftHalfPlayed();
        var nizovi = Nizovi.IzFajla(igra.PlayerFile, 7);

        igra.ContinueFromMap();
        igra.Run(nizovi.SelectMany(n => Nizovi.Zaokruzi(n, X0, Y0, n.duzina)).ToArray());
        Assert.Equal("2.800", igra.Text("textScore"));
        string output = igra.Run("frames 200");
        string poeni = igra.Text("textLevelCompleted");
        output += igra.Click("mustraLevelFinishedContinue0(Clone)", 40);

        Assert.Contains("state 110610", output);
        Assert.Contains("state 95020", output.Substring(output.IndexOf("scene 1")));
        Assert.Equal(poeni, igra.Text("ispisScoreMiniGame"));
        string file = igra.PlayerFile;
        Assert.Equal("032000", file.Substring(20, 6));
        Assert.Equal('3', file[300 + 31]);
        Assert.Equal(poeni.Replace(".", ""), file.Substring(1000 + 10 * 31, 7).TrimStart('0'));
    }

    [Fact]
    public void ACircleOneElementShortFindsNothing()
    {
        using HostSession igra = LevelLeftHalfPlayed();
        var nizovi = Nizovi.IzFajla(igra.PlayerFile, 7);

        igra.ContinueFromMap();
        igra.Run(nizovi.SelectMany(n => Nizovi.Zaokruzi(n, X0, Y0, n.duzina - 1)).ToArray());
        Assert.Equal("0", igra.Text("textScore"));
        igra.Run(Nizovi.Zaokruzi(nizovi[0], X0, Y0, nizovi[0].duzina));
        Assert.Equal("400", igra.Text("textScore"));

        igra.Leave();
        Assert.Equal(new[] { true, false, false, false, false, false, false }, Nizovi.IzFajla(igra.PlayerFile, 7).Select(n => n.nadjen));
    }
}

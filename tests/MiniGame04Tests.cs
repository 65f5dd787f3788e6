using System.Linq;
using Xunit;

// MiniGame04 (scene 9, map levels 8 and 20) through GameManager, MiniGame04ManagerScript and the
// class: find the five listed sequences in the 8 x 8 matrix; its first level is explained once per player.
public class MiniGame04Tests
{
    const float X0 = 90, Y0 = 352;

    // Map level 8 played for the first time: the explanation, its OK, then Leave, so that the
    // player's file holds the matrix and its sequences.
    static HostSession LevelLeftHalfPlayed(out string output)
    {
        var igra = new HostSession(8);
        output = igra.PlayFromMap() + igra.Click("mustraObjasnjenjePrviNivoOK0(Clone)") + igra.Leave();
        return igra;
    }

    [Fact]
    public void TheFirstLevelIsExplainedOnceAndCirclingEverySequenceFinishesTheRound()
    {
        using HostSession igra = LevelLeftHalfPlayed(out string output);
        Assert.Contains("scene 9", output);
        Assert.Contains("state 110992", output);
        Assert.Equal('1', igra.PlayerFile[9]);
        var nizovi = Nizovi.IzFajla(igra.PlayerFile, 5);

        output = igra.ContinueFromMap();
        Assert.EndsWith("state 110010", output.Trim());
        output += igra.Run(nizovi.SelectMany(n => Nizovi.Zaokruzi(n, X0, Y0, n.duzina)).ToArray());
        Assert.Equal("2.000", igra.Text("textScore"));
        output = igra.Run("frames 200");
        string poeni = igra.Text("textLevelCompleted");
        output += igra.Click("mustraLevelFinishedContinue0(Clone)", 40);

        Assert.DoesNotContain("state 11099", output);
        Assert.Contains("state 110610", output);
        Assert.Equal(poeni, igra.Text("ispisScoreMiniGame"));
        string file = igra.PlayerFile;
        Assert.Equal("008000", file.Substring(20, 6));
        Assert.Equal('3', file[300 + 7]);
    }
}

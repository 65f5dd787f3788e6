/*
 * Plays map level 56 through a hosted session: it starts the level from the map, leaves to save
 * the round, and reads eight sequences from the player's file. It then continues the saved game,
 * circles every sequence, and checks the score and the updated file.
 */
using System.Linq;
using Xunit;

// MiniGame24 (scene 28, map levels 56, 68 ... 116) through GameManager, MiniGame24ManagerScript and
// the class: find the eight listed sequences in the 11 x 9 matrix.
public class MiniGame24Tests
{
    [Fact]
    public void CirclingEverySequenceFinishesTheRoundAndUpdatesThePlayersFile()
    {
        using var igra = new HostSession(56);
        string output = igra.PlayFromMap() + igra.Leave();
        Assert.Contains("scene 28", output);
        var nizovi = Nizovi.IzFajla(igra.PlayerFile, 8);

        igra.ContinueFromMap();
        igra.Run(nizovi.SelectMany(n => Nizovi.Zaokruzi(n, -98, 402, n.duzina)).ToArray());
        Assert.Equal("3.200", igra.Text("textScore"));
        output = igra.Run("frames 200");
        string poeni = igra.Text("textLevelCompleted");
        output += igra.Click("mustraLevelFinishedContinue0(Clone)", 40);

        Assert.Contains("state 110610", output);
        // Checked only in the output from the first scene 1 onward.
        Assert.Contains("state 95020", output.Substring(output.IndexOf("scene 1")));
        string file = igra.PlayerFile;
        Assert.Equal("056000", file.Substring(20, 6));
        Assert.Equal('3', file[300 + 55]);
        // The score is seven zero-padded characters at 1000 + 10 × 55 = 1550. A shown 3.200
        // becomes 3200, which matches 0003200 once the zeros are trimmed.
        Assert.Equal(poeni.Replace(".", ""), file.Substring(1000 + 10 * 55, 7).TrimStart('0'));
    }
}

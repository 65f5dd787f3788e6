using System.Globalization;
using System.Text;
using Xunit;

// MiniGame03 (scene 7, map levels 6, 18 ... 114) through GameManager, MiniGame03ManagerScript and the
// class: click groups of two or more like objects until every wooden tile under them is gone.
public class MiniGame03Tests
{
    static string Klik(HostSession igra, float x, float y) =>
        igra.Run(string.Create(CultureInfo.InvariantCulture, $"mouse {x} {y}"), "click", "frames 20");

    // Map level 6 with its first-level explanation answered, for a player who has seen the power objects'
    // explanation (file character 7), which power objects falling in would otherwise bring up by chance.
    static HostSession Level6()
    {
        var igra = new HostSession(6);
        igra.WriteAt(7, "1");
        string output = igra.PlayFromMap();
        Assert.Contains("scene 7", output);
        Assert.EndsWith("state 110992", output.Trim());
        igra.Click("mustraObjasnjenjePrviNivoOK0(Clone)");
        return igra;
    }

    // Clicks, as a player who cannot tell the objects apart: on each tile's place, and when a pass
    // over them took none, on every object; the dialogs that come up on the way are answered.
    static string OdigrajDoKraja(HostSession igra)
    {
        var output = new StringBuilder();
        for (int prolaz = 0; prolaz < 60 && !output.ToString().Contains("state 110600"); prolaz++)
        {
            var ploce = igra.Positions("mustraDrvenaPodloga");
            foreach (var (x, y) in prolaz % 2 == 0 ? ploce : igra.Positions("mustraMiniGameElementi"))
            {
                string klik = Klik(igra, x, y);
                output.Append(klik);
                if (klik.Contains("state 110997"))
                    output.Append(igra.Click("mustraObjasnjenjePrviNivoOKWrongClick0(Clone)"));
                if (klik.Contains("state 110810"))
                    output.Append(igra.Click("mustraWatchOutOK0(Clone)") + igra.Run("mouse levelTimedRelaxedModeToggle", "click") + igra.Click("mustraRelaxedModeOK0(Clone)"));
                if (klik.Contains("state 110600")) break;
            }
        }
        return output.ToString();
    }

    [Fact]
    public void TakingEveryWoodenTileFinishesTheRoundAndUpdatesThePlayersFile()
    {
        using HostSession igra = Level6();

        string output = OdigrajDoKraja(igra) + igra.Run("frames 200");
        Assert.Contains("state 110610", output);
        string poeni = igra.Text("textLevelCompleted");
        output = igra.Click("mustraLevelFinishedContinue0(Clone)", 40);

        Assert.Contains("state 95020", output);
        Assert.Equal(poeni, igra.Text("ispisScoreMiniGame"));
        string file = igra.PlayerFile;
        Assert.Equal("006000", file.Substring(20, 6));
        Assert.NotEqual('0', file[300 + 5]);
        Assert.Equal(poeni.Replace(".", ""), file.Substring(1000 + 10 * 5, 7).TrimStart('0'));
    }

    [Fact]
    public void AClickOnALoneObjectTakesNothingAndIsExplainedOnce()
    {
        using HostSession igra = Level6();
        Assert.Equal('0', igra.PlayerFile[8]);

        string klik = "", poeni = "";
        int ploce = 0;
        foreach (var (x, y) in igra.Positions("mustraMiniGameElementi"))
        {
            poeni = igra.Text("textScore");
            ploce = igra.Positions("mustraDrvenaPodloga").Count;
            klik = Klik(igra, x, y);
            if (klik.Contains("state 110995")) break;
        }

        Assert.Contains("state 110997", klik);
        Assert.Equal(poeni, igra.Text("textScore"));
        Assert.Equal(ploce, igra.Positions("mustraDrvenaPodloga").Count);
        Assert.EndsWith("state 110010", igra.Click("mustraObjasnjenjePrviNivoOKWrongClick0(Clone)").Trim());
        Assert.Equal('1', igra.PlayerFile[8]);
    }
}

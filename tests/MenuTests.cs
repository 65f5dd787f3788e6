// The main menu, the players, settings and the map start, run from the game's start at
// scene 0 with the host's commands; the settings test and the level file test run the game in
// this process (Program.Start/Frames) to read what the host does not print.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests using GameRun.Host get a new data folder each, so no player file carries over; the last
/// test drives Program in this process instead and shares the engine's static state.
/// </summary>
public class MenuTests
{
    // First run: a name typed and submitted creates Player1.text and leads to the main menu.
    static readonly string[] NewPlayerAna = { "frames 10", "type Ana", "key enter", "frames 10" };

    /// <summary>
    /// Prefixes the new-player steps, so the given commands start at the main menu with Ana as the
    /// only player; NewPlayerAna is copied, never changed.
    /// </summary>
    static string[] Then(params string[] commands) => NewPlayerAna.Concat(commands).ToArray();

    [Fact]
    public void FirstRunAddsThePlayerTypedAndGoesToTheMainMenu()
    {
        string data = GameRun.NewDataFolder();
        string output = GameRun.Host(data, Then("show textImeAktivnogIgraca"));

        // The newline-joined string requires the four state lines to be consecutive and in this
        // order, with no other output between them.
        Assert.Contains("state 10\nstate 11\nstate 12\nstate 1\n", output);
        Assert.Contains("textImeAktivnogIgraca (0, 500) \"Ana\"", output);
        // A new player's file is 4000 characters, which holds every offset the tests write into,
        // from 20 up to 3200.
        Assert.Equal(4000, MiniGameTests.PlayerFile(data).Length);
    }

    [Fact]
    public void AnEmptyNameCannotBeSubmitted()
    {
        string data = GameRun.NewDataFolder();
        // Enter is tried twice, first with nothing typed and then after a letter typed and erased,
        // so both an untouched and an emptied field must be refused.
        string output = GameRun.Host(data, "frames 10", "key enter", "type a", "key backspace", "key enter", "frames 10", "show mustraPodMeniOK");

        Assert.DoesNotContain("state 12", output);
        Assert.DoesNotContain("mustraPodMeniOK0(Clone)", output);
        Assert.False(File.Exists(Path.Combine(data, "Player1.text")));
    }

    [Fact]
    public void MainMenuExitAsksAndYesEndsTheGame()
    {
        // Exit is opened twice: No has to bring the main menu back before the second Exit is
        // answered Yes.
        string output = GameRun.Host(GameRun.NewDataFolder(), Then(
            "mouse mustraGlavniMeniExit", "click", "frames 10", "show textUMeniju0",
            "mouse mustraPodMeniExitNo", "click", "frames 10",
            "mouse mustraGlavniMeniExit", "click", "frames 10", "mouse mustraPodMeniExitYes", "click", "frames 10", "show"));

        Assert.Contains("\"Are you sure you want to quit?\"", output);
        // EndsWith pins the whole tail of the output, so an extra line anywhere in it, or after
        // the quit message, fails the test.
        Assert.EndsWith("state 990\nstate 1\nstate 900\nstate 910\nthe game quit\n", output);     // Yes quits: the show after it is not run
    }

    [Fact]
    public void PlayerListAddsPicksAndDeletesAfterConfirmation()
    {
        string data = GameRun.NewDataFolder();
        // Bob is added second, then list entry 0, Ana, is picked, so the Delete prompt, its Cancel
        // and the final Delete all act on Ana.
        string output = GameRun.Host(data, Then(
            "mouse mustraGlavniMeniIfThisIsNotYou", "click", "frames 10",
            "mouse mustraPodMeniAddNewPlayer", "click", "frames 10", "type Bob", "key enter", "frames 10",
            "show textImenaIgraca",
            "mouse textImenaIgraca0", "click",
            "mouse mustraPodMeniDeletePlayer", "click", "frames 10", "show textUMeniju2",
            "mouse mustraPodPodMeniDeletePlayerCancel", "click", "frames 10",
            "mouse mustraPodMeniDeletePlayer", "click", "frames 10",
            "mouse mustraPodPodMeniDeletePlayerDelete", "click", "frames 10",
            "mouse mustraPodMeniBack", "click", "frames 10", "show textIme"));

        Assert.Contains("textImenaIgraca1 (0, 200) \"Bob\"", output);
        Assert.Contains("textUMeniju2 (0, 60) \"Ana\"", output);
        Assert.Contains("state 132\nstate 110\nstate 130\nstate 131\nstate 132\nstate 110\nstate 190\nstate 1\n", output);
        Assert.Contains("textImeAktivnogIgraca (0, 500) \"Bob\"", output);
        Assert.False(File.Exists(Path.Combine(data, "Player1.text")));
        Assert.True(File.Exists(Path.Combine(data, "Player2.text")));
    }

    [Fact]
    public void TheLastPlayerCannotBeDeleted()
    {
        string output = GameRun.Host(GameRun.NewDataFolder(), Then(
            "mouse mustraGlavniMeniIfThisIsNotYou", "click", "frames 10", "show mustraPodMeni"));

        Assert.Contains("mustraPodMeniAddNewPlayer0(Clone)", output);
        Assert.DoesNotContain("mustraPodMeniDeletePlayer0(Clone)", output);
    }

    [Fact]
    public void HowToPlayShowsItsTextAndGoesBack()
    {
        string output = GameRun.Host(GameRun.NewDataFolder(), Then(
            "mouse mustraGlavniMeniHowToPlay", "click", "frames 10", "show textUMeniju0",
            "mouse mustraPodMeniBack", "click", "frames 10"));

        Assert.Contains("textUMeniju0 (0, 400) \"3D MODELS:\"", output);
        Assert.Contains("state 400\nstate 410\n", output);
        Assert.Contains("state 490\nstate 1\n", output);
    }

    [Fact]
    public void PlayShowsTheMapFromThePlayerFileAndAMapLevelStartsItsScene()
    {
        string data = GameRun.NewDataFolder();
        // Ana's first run ends before the writes below, so the second run has to read them back
        // from her file on disk.
        GameRun.Host(data, NewPlayerAna);
        MiniGameTests.WriteAt(data, 20, "002");           // highest level played: map levels 1-3 open
        MiniGameTests.WriteAt(data, 300, "3");            // three stars on level 1
        MiniGameTests.WriteAt(data, 1000, "0012345");     // points of level 1

        // The command mouse -450 -32 aims at a world point instead of a name; the click there
        // picks map level 3, which the scene 4 assert relies on.
        string output = GameRun.Host(data, "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20",
            "show ispisScoreGame", "show mustraMapaZvezdica", "mouse -450 -32", "click", "mouse mustraMapaPlay", "click", "frames 20");

        Assert.Contains("state 95000\nstate 95010\nstate 95020\n", output);
        // The points written as 0012345 come back as 12.345: leading zeros dropped and a dot
        // between the thousands.
        Assert.Contains("ispisScoreGame (-840, -585) \"12.345\"", output);
        Assert.Contains("mustraMapaZvezdica3(Clone) (-857, 11)", output);
        Assert.Contains("state 95030\nscene 4\n", output);      // map level 3 is scene 4
    }

    [Fact]
    public void AHalfPlayedLevelOffersContinue()
    {
        string data = GameRun.NewDataFolder();
        GameRun.Host(data, NewPlayerAna);
        MiniGameTests.WriteAt(data, 20, "004002");        // levels 1-4 done, level 2 left half played
        // Offset 41 also gets 002; with it the map's Play offers Continue, and Continue opens
        // scene 3.
        MiniGameTests.WriteAt(data, 41, "002");

        string output = GameRun.Host(data, "frames 10", "mouse mustraGlavniMeniPlay", "click", "frames 20",
            "mouse mustraMapaPlay", "click", "frames 10", "mouse mustraMapaContinue", "click", "frames 5");

        Assert.Contains("state 95100\nstate 95110\n", output);
        Assert.Contains("scene 3", output);                     // map level 2 is scene 3
    }

    [Fact]
    public void TheMapsExitAsksAndNoReturnsToTheMap()
    {
        string output = GameRun.Host(GameRun.NewDataFolder(), Then(
            "mouse mustraGlavniMeniPlay", "click", "frames 20",
            "mouse mustraMapaExit", "click", "frames 10", "mouse mustraPodMeniExitNo", "click", "frames 10",
            "mouse mustraMapaExit", "click", "frames 10", "mouse mustraPodMeniExitYes", "click", "frames 10", "show"));

        // The 95990 and 95020 lines between the two asks show that No brought the map back before
        // the second Exit.
        Assert.EndsWith("state 95900\nstate 95910\nstate 95990\nstate 95020\nstate 95900\nstate 95910\nthe game quit\n", output);   // Yes quits: the show after it is not run
    }

    [Fact]
    public void AFileALevelRewroteIsReadBackByTheMapAndTheMenu()
    {
        string data = GameRun.NewDataFolder();
        GameRun.Host(data, "frames 10", "type Đorđe", "key enter", "frames 10");
        // Points the Level03 component below at the host's folder, so its writes go into the file
        // the host just made.
        Application.persistentDataPath = data;
        var level = new GameObject("Level03").AddComponent<Level03>();
        level.ProslediIndexAktivnogIgraca(0);
        level.UpdateFileOAktivnomIgracu(0, 1);          // level 5 finished
        // The mode is set on the field first, since the call that writes it is given only the
        // player index.
        level.currentPlayerTimedRelaxedMode = 1;
        level.UpisiUFilePromenuModaTimedRelaxedMode(0);

        string output = GameRun.Host(data, "frames 10", "show textImeAktivnogIgraca",
            "mouse mustraGlavniMeniSettings", "click", "frames 10", "mouse mustraPodMeniOK", "click", "frames 10",
            "mouse mustraGlavniMeniPlay", "click", "frames 20", "show mustraMapaAktivniNivo");

        Assert.Contains("textImeAktivnogIgraca (0, 500) \"Đorđe\"", output);        // a name's letters beyond ASCII kept
        Assert.Contains("mustraMapaAktivniNivo0(Clone) (175, 197)", output);    // map level 6, the next one
        Assert.Equal('1', MiniGameTests.PlayerFile(data)[37]);          // relaxed, kept by the settings' OK
    }

    // ---- in this process: what the host does not print ----

    static void MoveMouse(float x, float y) { Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f)); Program.Frames(1); }

    /// <summary>
    /// Press and release go in separate frames so the game sees one frame with the button going
    /// down and one with it going up; each of the three steps runs one frame.
    /// </summary>
    static void Click(string name)
    {
        Vector3 p = Program.Find(name).transform.position;
        MoveMouse(p.x, p.y);
        Input.SetMouseButton(true); Program.Frames(1);
        Input.SetMouseButton(false); Program.Frames(1);
    }

    [Fact]
    public void SettingsReachTheSoundManagerTheScreenAndThePlayersFile()
    {
        string data = GameRun.NewDataFolder();
        // Resets static state that an earlier in-process run may have left, the game manager's
        // state and the quit flag, before Program.Start.
        GameManager.stanjeIgreGameManager = 0;
        Engine.QuitRequested = false;
        Program.Start(data);
        Program.Frames(10);
        // The trailing newline, instead of a key command, submits the name.
        Input.Type("Ana\n");
        Program.Frames(10);
        Click("mustraGlavniMeniSettings");
        Program.Frames(10);

        MoveMouse(216f, 280f);                          // music slider at (200, 280), 64 wide
        Input.SetMouseButton(true); Program.Frames(1);
        // While held, the value follows x across the 64-wide slider: pressing at 216 gives (216 -
        // 200 + 32) / 64 = 0.75, moving to 184 gives 16 / 64 = 0.25, which the release keeps.
        MoveMouse(184f, 280f);
        Input.SetMouseButton(false); Program.Frames(1);
        Click("toggleMute");
        Click("toggleFullscreen");
        Click("mustraPodMeniRelaxedMode");
        Click("mustraPodMeniOK");
        Program.Frames(10);

        Assert.Equal(1, GameManager.stanjeIgreGameManager);
        Assert.Equal(0.25f, SoundManager.instance.musicSource.volume, 3);
        Assert.True(SoundManager.instance.musicSource.mute);
        Assert.True(SoundManager.instance.efxSource.mute);
        Assert.True(Screen.fullScreen);
        Assert.Equal('1', MiniGameTests.PlayerFile(data)[37]);
        // Screen.fullScreen is static and outlives the test, so it is set back for whatever runs
        // next in this process.
        Screen.fullScreen = false;
    }
}

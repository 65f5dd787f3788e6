/*
 * Runs three frames on a new data folder, expecting scene 0 first and scene 1 later.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void GameStartedAtIndexZeroLoadsIndexOneThroughLoading()
    {
        string output = GameRun.Host(GameRun.NewDataFolder(), "frames 3");

        Assert.StartsWith("scene 0", output);
        Assert.Contains("scene 1", output);
    }
}

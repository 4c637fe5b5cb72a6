using System.IO;
using Xunit;

// Job 2: the menu screens: settings saved and read back, a disabled line, reset all.
public class MenuScreensTests
{
    [Fact]
    public void ASettingChangedIsSavedAndReadBackOnANewStart()
    {
        var game = new Game();
        game.Run("click line1", "click line1", "click line1", "click line22");
        Assert.Contains("<autoConnexionLyoko>1</autoConnexionLyoko>", File.ReadAllText(game.SaveFile("preferences.xml")));
        Assert.Contains("MenuBase/line1: auto connection lyoko: on_", game.Run("click line1", "click line1", "show Canvas/MenuBase"));
    }

    [Fact]
    public void ADisabledLineShowsItsTextAndItsClickDoesNothing()
    {
        string screen = new Game().Run("call Canvas/MenuBase/line0 ButtonLine.OnPointerEnter", "click line0", "show Canvas/MenuBase");
        Assert.Contains("MenuBase/Descr: available in a future version of the IFSCL", screen);
        Assert.Contains("MenuBase/line2: quick game_", screen);
    }

    [Fact]
    public void ResetAllPutsEveryValueBackToItsDefaultAndSavesIt()
    {
        var game = new Game();
        string screen = game.Run("click line3", "click line0", "click line5", "show Canvas/MenuBase", "click line26", "show Canvas/MenuBase");
        Assert.Contains("line0: quality: low_", screen);
        Assert.Contains("line5: difficulty: hard_", screen.Substring(0, screen.IndexOf("line0: quality: very high_")));
        Assert.Contains("line5: difficulty: normal_", screen.Substring(screen.IndexOf("line0: quality: very high_")));
        string xml = File.ReadAllText(game.SaveFile("preferences.xml"));
        Assert.Contains("<quality>3</quality>", xml);
        Assert.Contains("<difficultyLevel>1</difficultyLevel>", xml);
    }
}

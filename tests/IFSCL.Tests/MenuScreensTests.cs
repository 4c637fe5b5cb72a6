using System.IO;
using System.Linq;
using Xunit;

// Job 2: the menu screens: settings saved and read back, a disabled line, reset all.
public class MenuScreensTests
{
    [Fact]
    public void ASettingChangedIsSavedAndReadBackOnANewStart()
    {
        var game = new Game();
        // two clicks on line1 only reach the setting, so the third is the one that turns auto
        // connection on, and line22 leaves and saves it
        game.Run("click line1", "click line1", "click line1", "click line22");
        Assert.Contains("<autoConnexionLyoko>1</autoConnexionLyoko>", File.ReadAllText(game.SaveFile("preferences.xml")));
        // the same Game starts again and reads preferences.xml back; the two clicks only reach the
        // setting, so its "on" can only come from the saved file
        Assert.Contains("MenuBase/line1: auto connection lyoko: on_", game.Run("click line1", "click line1", "show Canvas/MenuBase"));
    }

    [Fact]
    public void ADisabledLineShowsItsTextAndItsClickDoesNothing()
    {
        // hovering the disabled line fills Descr; clicking it leaves the main menu in place, line2
        // still showing quick game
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
        // "very high" is shown only after the reset, so the text before its first occurrence is
        // the show taken before line26
        Assert.Contains("line5: difficulty: hard_", screen.Substring(0, screen.IndexOf("line0: quality: very high_")));
        Assert.Contains("line5: difficulty: normal_", screen.Substring(screen.IndexOf("line0: quality: very high_")));
        string xml = File.ReadAllText(game.SaveFile("preferences.xml"));
        // the defaults are saved too: quality 3 (shown as very high) and difficulty 1 (shown as
        // normal)
        Assert.Contains("<quality>3</quality>", xml);
        Assert.Contains("<difficultyLevel>1</difficultyLevel>", xml);
    }

    [Fact]
    public void TheDifficultySavedInTheOptionsIsTheGamesLevelFromItsStart()
    {
        // options, difficulty: hard, back; then a quick game where Aelita is left in the frontier (no scanner on for her devirtualisation)
        string output = new Game().Run(new[] { "click line3", "click line5", "click line22" }.Concat(VirtualisationTests.AelitaAt("banquise.3")).Concat(Game.Commands(
            "scanners", "scanners.all", "scanners.off", "aelita.devirt", "wait 5",
            "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff")).ToArray());
        // hard erases her in some five seconds (normal would take sixteen)
        Assert.Contains("aff: - lyokowarrior lost\n    - scanner unavailable: Lyokowarrior in frontier\n", output);
    }
}

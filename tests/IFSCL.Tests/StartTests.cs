/*
 * Each test starts a fresh game. A bare "show" prints the whole screen. The first test also checks
 * that the first start writes firstlaunchFinished into preferences.xml. The second checks that a
 * quick game reaches the interface 15 seconds after the click and prints no devmode text.
 */
using System.IO;
using Xunit;

// Jobs 1 and 3: the main menu opens, and a game starts from it.
public class StartTests
{
    [Fact]
    public void MainMenuShowsItsLinesAndWritesThePreferences()
    {
        var game = new Game();
        string screen = game.Run("show");
        Assert.Contains("MenuBase/line1: custom game_", screen);
        Assert.Contains("MenuBase/line2: quick game_", screen);
        Assert.Contains("MenuBase/line25: #3.0.1_", screen);
        Assert.Contains("<firstlaunchFinished>1</firstlaunchFinished>", File.ReadAllText(game.SaveFile("preferences.xml")));
    }

    [Fact]
    public void QuickGameLoadsTheInterfaceThroughTheLoadingAnimation()
    {
        string screen = new Game().Run("click line2", "wait 15", "show");
        Assert.Contains("all Actions are loaded", screen);
        Assert.Contains("InterfaceBoutonsHaut/terminal/texte: terminal", screen);
        Assert.Contains("Fenetre_console/FCommandesPrefab(Clone)/aff: - Interface´s initialization completed", screen);
        Assert.DoesNotContain("devmode", screen);
    }
}

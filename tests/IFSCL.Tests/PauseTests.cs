/*
 * These tests run one game with a pause and resume, and one game that is quit and followed by a
 * second quick game. They assert on the shown screens, on the console fields, and on the
 * screenshot file written under the home folder.
 */
using System.IO;
using System.Linq;
using Xunit;

// Job 16: pause, the pause menu and the top bar.
public class PauseTests
{
    const string Console = "show Canvas/fenetresContainer/Fenetre_console";

    [Fact]
    public void EscapePausesTheGameAndTheBackLineResumesIt()
    {
        // "energystat" is typed and Return is pressed while the game is paused. At the first
        // Console show it sits unrun in the input field. After the back line is clicked, the later
        // Return runs it.
        string screen = new Game().Run("click line2", "wait 15", "key Escape", "type energystat", "key Return", "wait 1",
            "show Canvas/MenuPause", Console, "click Canvas/MenuPause/line22", "show Canvas/MenuPause", "key Return", "wait 1", Console);
        // The pause menu's lines followed directly by the console dump show that the menu was
        // visible at the first show.
        Assert.Contains("MenuPause/line1: quit current game_\nMenuPause/line22: back to the game_\nFenetre_console", screen);
        Assert.Contains("FCommandesPrefab(Clone)/commandes: energystat|", screen);
        Assert.Contains("FCommandesPrefab(Clone)/dernierecmd: energystat", screen);
        // Splitting into exactly two parts means line22 appears only once. The second MenuPause
        // show, made after resuming, prints nothing for the menu.
        Assert.Equal(2, screen.Split("MenuPause/line22").Length);
    }

    [Fact]
    public void TheTopBarTakesAScreenshotAndPausesAndQuittingLeadsBackToTheMenuAndASecondGame()
    {
        var game = new Game();
        // Screenshot, pause, quit current game, then back to the main menu and a second quick
        // game. After the connection, "vmap.odd" with Odd not virtualised opens an anomaly window.
        // The windows are shown 3 seconds and 9 seconds later.
        string screen = game.Run(new[] { "click line2", "wait 15", "click Canvas/InterfaceBoutonsHaut/screen", "click Canvas/InterfaceBoutonsHaut/menu",
            "click Canvas/MenuPause/line1", "wait 3", "click Canvas/menu", "wait 2", "show Canvas/MenuBase", "click line2", "wait 15", Console }
            .Concat(Game.Commands("lyokoconnect", "lyokoconnect.on", "wait 5", "vmap"))
            .Concat(new[] { "type vmap.odd", "key Return", "wait 3", "show Canvas/fenetresContainer", "wait 6", "show Canvas/fenetresContainer" }).ToArray());
        // The screenshot may be anywhere under the home folder, but its path must end in a
        // SCREENSHOTS folder. SaveFile also fails unless exactly one file matches.
        Assert.Matches(@"SCREENSHOTS[/\\]IFSCL301_.+\.png$", game.SaveFile("IFSCL301_*.png"));
        Assert.Contains("RAZ CALL", screen);
        Assert.Contains("MenuBase/line2: quick game_", screen);
        Assert.Contains("Fenetre_console/FCommandesPrefab(Clone)/aff: - Interface´s initialization completed\n", screen);
        // the second game's window numbers start again at 0: its anomaly window's timer finds and closes it
        Assert.Equal(1, screen.Split("Fenetre_anomaly/txtf: anomaly").Length - 1);
    }
}

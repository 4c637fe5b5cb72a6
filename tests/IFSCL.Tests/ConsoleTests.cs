/*
 * Console tests that type lines into the command window through Game.Run and check the text dump
 * for feedback, command history and key bindings. A binding set with an F-key command is checked
 * in the saved preferences file and again after a second start of the same Game.
 */
using System.IO;
using Xunit;

// Job 4: the command console.
public class ConsoleTests
{
    const string Cmd = "Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/";

    [Fact]
    public void CommandsReachTheirWindowAndAnUnknownOneIsRefused()
    {
        // The bare "type" followed by Return sends an empty command.
        string screen = new Game().Run("click line2", "wait 15", "type help", "key Return", "wait 2", "type zzz", "key Return",
            "type", "key Return", "show");
        Assert.Contains("Canvas/fenetresContainer/Fenetre_help/txtf: help", screen);
        Assert.Contains(Cmd + "aff: - unknown command\n    - Interface´s initialization completed", screen);
        // The history lists newest first, and the empty command left no entry ahead of zzz.
        Assert.Contains(Cmd + "dernierecmd: zzz\n    help\n", screen);
        Assert.Contains(Cmd + "commandes: |", screen);
    }

    [Fact]
    public void AnFKeyRunsTheCommandBoundToItAndKeepsItOnTheNextStart()
    {
        var game = new Game();
        // F2 is pressed right after the binding is set and opens the kiwi window.
        string screen = game.Run("click line2", "wait 15", "type f.2.kiwi", "key Return", "key F2", "wait 2", "show");
        Assert.Contains(Cmd + "aff: - key configured", screen);
        Assert.Contains("Canvas/InterfaceBoutonsHaut/shortcut2/texte: kiwi", screen);
        Assert.Contains("Fenetre_kiwi/FKiwiPrefab(Clone)/help/texte: help / readme", screen);
        Assert.Contains("<F2command>kiwi</F2command>", File.ReadAllText(game.SaveFile("preferences.xml")));
        // Running the same Game again restarts it, so the button label can only come from the
        // saved preferences.
        Assert.Contains("shortcut2/texte: kiwi", game.Run("click line2", "wait 15", "show Canvas/InterfaceBoutonsHaut"));
    }

    [Fact]
    public void TheArrowsRecallTheEarlierCommands()
    {
        string screen = new Game().Run("click line2", "wait 15", "type zzz", "key Return", "type yyy", "key Return",
            "key DownArrow", "show " + Cmd + "commandes", "key DownArrow", "show " + Cmd + "commandes",
            "key UpArrow", "key UpArrow", "show " + Cmd + "commandes");
        // From the empty prompt, DownArrow gives yyy and then zzz, and two UpArrow presses bring
        // back yyy.
        Assert.Contains("commandes: yyy|\ncommandes: zzz|\ncommandes: yyy|", screen);
    }
}

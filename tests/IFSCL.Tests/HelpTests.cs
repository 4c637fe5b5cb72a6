/*
 * These tests drive the tutorial journal and the search window through Game.Run script lines. They
 * then check the text that each "show" prints and the preferences file that the player saves. The
 * first test runs two sessions on one Game, so the second start reads what the first one saved in
 * the same home folder.
 */
using System.IO;
using Xunit;

// Job 17: the tutorial journal, the search window and its help entries.
public class HelpTests
{
    /// <summary>
    /// Full path of the journal window. Confirm builds a "call" line that invokes the journal's
    /// confirm-button method on it, with no waiting in between.
    /// </summary>
    const string Journal = "Canvas/fenetresContainer/Fenetre_journaljeremie/FJournalJeremiePrefab(Clone)";
    const string Confirm = "call " + Journal + " FJournalJeremiePrefab.clicConfirmButton";

    [Fact]
    public void TheCommandsTutorialStepsToItsEndAndIsNotShownAgain()
    {
        var game = new Game();
        // Each Confirm moves the tutorial one step forward. The shows placed between them capture
        // the journal's text after the start, after one step, and after two steps.
        string screen = game.Run("click line2", "wait 15", "show " + Journal, Confirm, "show " + Journal, Confirm, Confirm, "show " + Journal);
        Assert.Contains("texte: interactive journal of jeremy belpois,\n    do you need help?\nFJournal", screen);
        Assert.Contains("texte: you can interact with the interface by entering commands in the terminal", screen);
        Assert.Contains("texte: you can close this window, it will re-opens for some programs", screen);
        Assert.Contains("<tutoCommandsFinished>1</tutoCommandsFinished>", File.ReadAllText(game.SaveFile("preferences.xml")));
        // This second Run on the same Game reuses its home folder. The saved tutoCommandsFinished
        // value therefore stays in force, and only the terminal should come up.
        string second = game.Run("click line2", "wait 15", "show");
        Assert.Contains("Fenetre_console/txtf: terminal", second);
        Assert.DoesNotContain("Fenetre_journaljeremie", second);
    }

    [Fact]
    public void TheSearchWindowListsItsEntriesWhichOpenTheHelpOrTheirLink()
    {
        const string Kiwi = "Canvas/fenetresContainer/Fenetre_kiwi/FKiwiPrefab(Clone)/";
        // Typing "?" opens the search window. The two calls press its help entry, which opens the
        // help window, and its news entry, which only prints an OpenURL line.
        string screen = new Game().Run("click line2", "wait 15", "type ?", "key Return", "wait 2", "show " + Kiwi,
            "call " + Kiwi + "help ButtonHelp.OnHelpButtonClick", "call " + Kiwi + "news ButtonHelp.OnHelpButtonClick", "wait 2", "show");
        Assert.Contains("FKiwiPrefab(Clone)/bugreport/texte: report bugs", screen);
        Assert.Contains("OpenURL: http://www.indiedb.com/games/ifscl", screen);
        Assert.Contains("Canvas/fenetresContainer/Fenetre_help/txtf: help", screen);
    }
}

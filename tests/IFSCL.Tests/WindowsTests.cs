/*
 * Each test starts a quick game and drives the kiwi search window with typed commands and direct
 * calls to its window methods. It asserts on the window and log text in the order the shows print
 * them.
 */
using Xunit;

// Job 5: in-game windows open, minimise, maximise, shrink, come to the front and close.
public class WindowsTests
{
    const string Kiwi = "Canvas/fenetresContainer/Fenetre_kiwi";
    const string Aff = "Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";

    [Fact]
    public void AWindowOpensMinimisesMaximisesComesToTheFrontAndCloses()
    {
        // The kiwi window is opened, bhg_btn01 and bhg_btn02 are called, and both window and log
        // are shown. Then bhg_btn01 is called again, dragging starts on the console, and all
        // windows are shown. Finally bhd_btn02 is called, and kiwi and the log are shown 2 seconds
        // later.
        string screen = new Game().Run("click line2", "wait 15", "type kiwi", "key Return", "wait 2", "show " + Kiwi,
            "call " + Kiwi + " Fenetre.bhg_btn01", "call " + Kiwi + " Fenetre.bhg_btn02", "show " + Kiwi, "show " + Aff,
            "call " + Kiwi + " Fenetre.bhg_btn01", "call Canvas/fenetresContainer/Fenetre_console Fenetre.startDragging", "show Canvas/fenetresContainer",
            "call " + Kiwi + " Fenetre.bhd_btn02", "wait 2", "show " + Kiwi, "show " + Aff);
        Assert.Contains("Fenetre_kiwi/txtf: kiwi search\nFenetre_kiwi/FKiwiPrefab(Clone)/help/texte: help / readme", screen);
        Assert.Contains("Fenetre_kiwi/txtf: kiwi search\naff: - window resizing unavailable", screen);
        // The kiwi entries printed just before the console title show the order of the windows
        // after the console was dragged.
        Assert.Contains("faq/texte: frequently asked questions\nfenetresContainer/Fenetre_console/txtf: terminal", screen);
        Assert.Contains("fenetrekiwi search\naff: - window resizing unavailable", screen);
    }

    [Fact]
    public void AWindowNeedingLyokoOrAlreadyOpeningRefuses()
    {
        // There are no waits between commands. "link" is refused before any connection, and the
        // second "help" arrives while the first is still opening, so it is refused too.
        string screen = new Game().Run("click line2", "wait 15", "type link", "key Return", "type help", "key Return",
            "type help", "key Return", "show " + Aff);
        Assert.Contains("aff: - help already opened\n    - lyoko connexion needed\n", screen);
    }
}

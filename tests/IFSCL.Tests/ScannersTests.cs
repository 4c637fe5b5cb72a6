/*
 * Cmds prefixes a quick-game start and expands each command into typed text, Return and a
 * one-second wait. It passes "show" and "wait" lines through unchanged. The log shown through
 * ShowAff lists its newest message first.
 */
using System.Collections.Generic;
using Xunit;

// Job 7: the scanners window powers and selects the three scanners.
public class ScannersTests
{
    const string Aff = "aff: ";
    const string ShowAff = "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";

    static string[] Cmds(params string[] cmds)
    {
        var lines = new List<string> { "click line2", "wait 15" };
        foreach (string c in cmds) lines.AddRange(c.StartsWith("show") || c.StartsWith("wait") ? new[] { c } : new[] { "type " + c, "key Return", "wait 1" });
        return lines.ToArray();
    }

    [Fact]
    public void TransfersGoToTheFirstFreePoweredScannerAndItsGaugeFills()
    {
        // The first ShowAff block is read from the bottom up. "scanners.all" selects scanners 1, 2
        // and 3 in turn, "scanners.off" then leaves none enabled, and the transfer is refused. In
        // the second block, scanner 2 is powered and takes Aelita, and switching it off is refused
        // while she is assigned.
        string screen = new Game().Run(Cmds("lyokoconnect", "lyokoconnect.on", "wait 4", "scanners", "transf", "scanners.all", "scanners.off",
            "aelita.transf", ShowAff, "scanners.2", "scanners.on", "aelita.transf", "scanners.off", ShowAff,
            "wait 3", "show Canvas/fenetresContainer/Fenetre_scanners"));
        Assert.Contains(Aff + "- scanner unavailable\n    - no scanner enabled\n    - scanner 3 selected\n    - scanner 2 selected\n    - scanner 1 selected", screen);
        Assert.Contains(Aff + "- a person is assigned to the scanner\n    - saved: transfer list aelita\n    - scanner 2 selected", screen);
        // scannersListe0 and scannersListe1 are the first and second scanners. Only the second,
        // which holds Aelita, shows a full gauge after 3 seconds.
        Assert.Contains("scannersListe0/pourcentage: 0%\n", screen);
        Assert.Contains("scannersListe1/pourcentage: 100%\n", screen);
    }

    [Fact]
    public void ACommandNeedsTheOpenWindowAndASelectedScanner()
    {
        // "scanners.1" is typed before the window opens. "scanners.on" then has no selected
        // scanner to act on.
        string screen = new Game().Run(Cmds("scanners.1", "scanners", "scanners.on", ShowAff));
        Assert.Contains(Aff + "- no scanner selected\n    - proc. unavailable", screen);
    }
}

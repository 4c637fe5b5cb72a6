/*
 * The first test chains Game.Commands blocks to virtualise Aelita and then runs a 10-second return
 * to the past. It reads the energy before and after, and the screen after the reset marker. The
 * other tests check that the code console prints its prompt once and that invalid or unaffordable
 * returns are refused. The console log lists its newest message first.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Job 14: the return to the past.
public class RvlpTests
{
    const string Console = "show Canvas/fenetresContainer/Fenetre_console";

    [Fact]
    public void AReturnToThePastDevirtualisesAelitaAndRefundsItsEnergy()
    {
        // Quick game, connection, Aelita transferred, linked, scanned and virtualised at desert
        // tower 3. The final Console show gives the first energy reading.
        string[] virt = new[] { "click line2", "wait 15" }.Concat(Game.Commands("lyokoconnect", "lyokoconnect.on")).Concat(new[] { "wait 5" })
            .Concat(Game.Commands("transf", "aelita.transf", "link")).Concat(new[] { "wait 2" }).Concat(Game.Commands("aelita.scan")).Concat(new[] { "wait 3" })
            .Concat(Game.Commands("virt.desert.3", "virt.exe")).Concat(new[] { "wait 6", Console }).ToArray();
        // The return is set to 10 seconds and run. The windows are shown after 2 seconds and again
        // after 18 seconds in all. "vmap.aelita" then tries to locate her once she is
        // devirtualised.
        string screen = new Game().Run(virt.Concat(Game.Commands("rvlp")).Concat(new[] { "wait 3" }).Concat(Game.Commands("rvlp.10", "rvlp.exe"))
            .Concat(new[] { "wait 2", "show Canvas/fenetresContainer", "wait 16", "show Canvas/fenetresContainer" }).Concat(Game.Commands("vmap.aelita"))
            .Concat(new[] { "wait 2", Console }).ToArray());
        // This collects every "remaining energy" value in screen order, and the array must hold
        // exactly four. For example, a first reading of 500 must be followed by 350, 500 and 500:
        // the return costs 150 and is refunded afterwards.
        int[] e = Regex.Matches(screen, @"remaining energy : (\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        Assert.Equal(new[] { e[0], e[0] - 150, e[0], e[0] }, e);
        Assert.Contains("Fenetre_virtualmap/txtf: virtual map desert", screen);
        // At the show 2 seconds into a 10-second countdown, 06 to 08 seconds are accepted as
        // timing slack.
        Assert.Matches(@"Fenetre_rvlp/FRvlpPrefab\(Clone\)/decomptesec: 0[6-8]", screen);
        // Everything after the last RAZbyRVLP marker is the post-reset state. The map and return
        // windows are closed, the command input is empty, and the log reports the resets.
        string after = screen.Substring(screen.LastIndexOf("RAZbyRVLP"));
        Assert.DoesNotContain("Fenetre_virtualmap", after);
        Assert.DoesNotContain("Fenetre_rvlp", after);
        Assert.Contains("FCommandesPrefab(Clone)/commandes: |", after);
        Assert.Contains("- proc. unavailable\n    - reset current scans\n    - reset transfers saved", after);
    }

    [Fact]
    public void TheCodeConsoleTypesEachPartOnce()
    {
        // Because Game.Commands passes wait and show lines through, the code console gets 3
        // seconds after "rvlp.10". The "SET TIME - SECONDS" line must then occur exactly once.
        string screen = new Game().Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands("rvlp", "wait 3", "rvlp.10", "wait 3", "show Canvas/fenetresContainer/Fenetre_consolecode")).ToArray());
        Assert.Single(Regex.Matches(screen, "SET TIME - SECONDS"));
    }

    [Fact]
    public void TheRefusals()
    {
        // a connection cut before it completes keeps its 25: Jeremie's energy drained under the 150 of a return
        string[] drain = Game.Commands("climsc", "climsc.off", "lyokoconnect").Concat(Enumerable.Repeat(new[] { "type lyokoconnect.on", "key Return",
            "type lyokoconnect.off", "key Return" }, 18).SelectMany(l => l)).ToArray();
        // "rvlp.exe" comes before the window opens. "rvlp.3" and "rvlp.100" are refused as
        // incorrect values, another "rvlp.exe" follows, and a second "rvlp" cancels the procedure.
        // After the drain, a valid 10-second return is attempted.
        string[] lines = new[] { "click line2", "wait 15" }.Concat(Game.Commands("rvlp.exe", "rvlp")).Concat(new[] { "wait 3" })
            .Concat(Game.Commands("rvlp.3", "rvlp.100", "rvlp.exe", "rvlp")).Concat(new[] { "show Canvas/fenetresContainer" })
            .Concat(drain).Concat(Game.Commands("rvlp")).Concat(new[] { "wait 3" }).Concat(Game.Commands("rvlp.10", "rvlp.exe"))
            .Concat(new[] { "wait 3", "show Canvas/fenetresContainer" }).ToArray();
        // Splitting on the console title separates the two window shows. shows[1] is the first
        // show and shows[2] is the second.
        string[] shows = new Game().Run(lines).Split("fenetresContainer/Fenetre_console/txtf");
        // Read oldest to newest, these lines come from: exe before the window, open, 3 refused,
        // 100 refused, exe with no valid time, cancel.
        Assert.Contains("- retour temporel : proc. cancelled\n    - retour temporel : proc. not initialized\n    - incorrect value\n    - incorrect value\n"
            + "    - retour temporel : proc. initialized\n    - retour temporel : proc. not initialized", shows[1]);
        Assert.DoesNotContain("Fenetre_consolecode", shows[1]);
        // After the drain, the valid return is refused for energy. The procedure reports
        // completed, and no return window remains.
        Assert.Contains("- retour temporel : proc. completed\n    - not enough energy\n    - retour temporel : proc. initialized", shows[2]);
        Assert.DoesNotContain("Fenetre_rvlp", shows[2]);
    }
}

using System.Collections.Generic;
using System.Linq;
using Xunit;

// Job 15: the CD programs: the firewall, the reboot, the materialisation test.
public class CdProgramsTests
{
    const string Aff = "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";

    static IEnumerable<string> Cmd(params string[] cmds)
    {
        return cmds.SelectMany(c => new[] { "type " + c, "key Return", "wait 1" });
    }

    // connected to Lyoko, the CD window open and its procedure started
    static IEnumerable<string> Cdprog()
    {
        return Cmd("lyokoconnect", "lyokoconnect.on").Concat(new[] { "wait 4" }).Concat(Cmd("cdprog")).Concat(new[] { "wait 2" });
    }

    static string Run(params IEnumerable<string>[] parts)
    {
        return new Game().Run(new[] { "click line2", "wait 15" }.Concat(parts.SelectMany(p => p)).ToArray());
    }

    [Fact]
    public void TheFirewallLocksTheConsoleUntilReturn()
    {
        string screen = Run(Cdprog(), Cmd("firewall"), new[] { "type help", "key Return", "wait 2" }, Cmd("help"), new[] { "show Canvas/fenetresContainer" });
        Assert.Contains("(no input field has the focus)", screen);
        Assert.Contains("DESACTIVATING PROGRAM", screen);
        Assert.Contains("Fenetre_help/txtf: help", screen);
    }

    [Fact]
    public void TheRebootRunsOncePerTimeline()
    {
        string screen = Run(Cdprog(), Cmd("reboot"), new[] { "wait 4", Aff, "wait 16", "show Canvas/fenetresContainer", "# second" },
            Cmd("lyokoconnect.on"), new[] { "wait 4" }, Cmd("cdprog"), new[] { "wait 2" }, Cmd("reboot"), new[] { "show Canvas/fenetresContainer" });
        Assert.Contains("- cd prog : proc. completed\n    - lyoko connection disabled", screen);
        string[] shows = screen.Split(new[] { "fenetresContainer/Fenetre_console/txtf" }, System.StringSplitOptions.None);
        Assert.DoesNotContain("Fenetre_reboot", shows[1]);
        Assert.Contains("anomalieCALLED rebootImpoTime", screen);
        Assert.Contains("Fenetre_anomaly/txtf: anomaly", shows[2]);
    }

    [Fact]
    public void TheMaterialisationTestRefusesUntilItsProgramRunsAndWhileItRuns()
    {
        string screen = Run(Cmd("matertest"), Cdprog(), Cmd("matertest.exe", "matertest", "matertest.exe", "matertest.exe"), new[] { Aff });
        Assert.Contains("- cd prog : proc. not initialized", screen);
        Assert.Contains("- unavailable: the cdprog materialization program isn´t launched", screen);
        Assert.Contains("aff: - unavailable: program already launched", screen);
    }
}

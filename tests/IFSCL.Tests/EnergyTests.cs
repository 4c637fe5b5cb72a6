/*
 * Tests for the Lyoko connection and the energy figures the command window shows. Lines starts the
 * game and takes a first console dump, so every energy list begins with the reference figure. Cmd
 * types a command and presses Return. Figures reads each "remaining energy" value in the order of
 * the dumps, and the asserts compare them with that first one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Job 6: the Lyoko connection and the energy system.
public class EnergyTests
{
    const string Energie = "show Canvas/fenetresContainer/Fenetre_console";

    /// <summary>
    /// The first Energie dump, taken before any command, gives the reference figure e[0].
    /// </summary>
    static string[] Lines(params string[] lines)
    {
        return new[] { "click line2", "wait 15", Energie }.Concat(lines).ToArray();
    }

    static string[] Cmd(string cmd) { return new[] { "type " + cmd, "key Return" }; }

    // Jeremie's energy as the command window shows it, at each Energie line
    static int[] Figures(string screen)
    {
        // The minus sign is accepted, so a figure below zero would be read and make the zero
        // checks fail.
        return Regex.Matches(screen, @"remaining energy : (-?\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
    }

    [Fact]
    public void TheConnectionCostsTwentyFiveAndGivesThemBack()
    {
        // lyokoconnect only opens the window; lyokoconnect.on starts the connection, and the
        // 5-second wait lets it complete before the second dump.
        string screen = new Game().Run(Lines(Cmd("lyokoconnect").Concat(Cmd("lyokoconnect.on"))
            .Concat(new[] { "wait 5", Energie }).Concat(Cmd("energystat")).Concat(new[] { "wait 1", "show Canvas/fenetresContainer/Fenetre_statsenergy" })
            .Concat(Cmd("lyokoconnect.off")).Concat(new[] { "wait 1", Energie }).ToArray()));
        int[] e = Figures(screen);
        Assert.Contains("- lyoko connection completed\n    - lyoko connection enabled", screen);
        // Connected costs 25 and disconnecting gives it back: with 500 at the start, 500, 475,
        // 500.
        Assert.Equal(new[] { e[0], e[0] - 25, e[0] }, e.Take(3));
        // The stats window lists the cooling bonus first, with the Lyoko connection below it.
        Assert.Matches(@"blocEnergieUse/nomsLISTEtxt: refoidissement \(bonus\)\n(    .*\n)*    co.lyoko", screen);
        Assert.Contains("- lyoko connection disabled", screen);
    }

    [Fact]
    public void TheCoolingGivesItsBonusAndAProgramIsRefusedBelowItsCost()
    {
        // Only the window is opened here; no connection is made.
        var lines = new List<string>(Cmd("lyokoconnect")) { "wait 1" };
        lines.AddRange(Cmd("climsc"));
        lines.Add("wait 2");
        foreach (string c in new[] { "climsc.off", "climsc.on", "climsc.off" })
            lines.AddRange(Cmd(c).Concat(new[] { "wait 2", Energie }));
        // a connection cut before it completes keeps its 25 until the next disconnection
        for (int i = 0; i < 60; i++) lines.AddRange(Cmd("lyokoconnect.on").Concat(Cmd("lyokoconnect.off")));
        lines.Add(Energie);
        lines.AddRange(Cmd("climsc.on"));
        lines.AddRange(new[] { "wait 1", Energie });
        string screen = new Game().Run(Lines(lines.ToArray()));
        int[] e = Figures(screen);
        // Turning the cooling off costs its 400 bonus and turning it on gives it back; after the
        // connect loop the figure stays at 0 and does not go below it.
        Assert.Equal(new[] { e[0], e[0] - 400, e[0], e[0] - 400, 0, 0 }, e);
        // Newest first: the last refusals come after a connection that was enabled.
        Assert.Contains("- not enough energy\n    - not enough energy\n    - lyoko connection enabled", screen);
    }

    [Fact]
    public void AnEnergyTransferTakesTheTowerForJeremieAndExtractionBringsItBack()
    {
        // The second energie.send and energie.extract each come with their own dump, giving four
        // figures after the reference.
        string screen = new Game().Run(Lines(Cmd("lyokoconnect").Concat(Cmd("lyokoconnect.on")).Concat(new[] { "wait 5", Energie })
            .Concat(Cmd("energie")).Concat(new[] { "wait 2" }).Concat(Cmd("energie.montagne.1")).Concat(Cmd("energie.send"))
            .Concat(new[] { "wait 1", Energie }).Concat(Cmd("energie.send")).Concat(new[] { Energie }).Concat(Cmd("energie.extract"))
            .Concat(new[] { "wait 1", Energie, "show Canvas/fenetresContainer/Fenetre_transfenergy" }).ToArray()));
        int[] e = Figures(screen);
        // Counting from e[1], the figure after connecting: a send takes 100, the refused second
        // send leaves it as it was, and extraction gives the 100 back.
        Assert.Equal(new[] { e[1], e[1] - 100, e[1] - 100, e[1] }, e.Skip(1));
        Assert.Contains("- target to transfer energy - tower 1", screen);
        Assert.Contains("tour 0 activée par jeremie", screen);
        Assert.Contains("aff: - unavailable", screen);
        Assert.Contains("FEnergieTransfertPrefab(Clone)/TXTcible: tower 1", screen);
    }
}

/*
 * Tests for the CD programs that build one script of player lines, run it through Game.Run and
 * search the text dump it returns. Cdprog gives the shared lead-in of connecting to Lyoko and
 * starting the CD window. Both Run overloads put the game's start lines ahead of the given parts.
 * Prefs, XanaPrefs and AelitaAt come from the statically imported test classes and set up the game
 * before the script runs.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static CombatTests;
using static VirtualisationTests;

// Job 15: the CD programs: the firewall, the reboot, the materialisation test.
public class CdProgramsTests
{
    /// <summary>
    /// Shows the console's feedback text, whose lines the asserts below look for as "aff: ...".
    /// </summary>
    const string Aff = "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";


    // connected to Lyoko, the CD window open and its procedure started
    static IEnumerable<string> Cdprog()
    {
        // The waits give the connection 4 seconds to complete and the CD procedure 2 seconds to
        // start before the next command.
        return Game.Commands("lyokoconnect", "lyokoconnect.on").Concat(new[] { "wait 4" }).Concat(Game.Commands("cdprog")).Concat(new[] { "wait 2" });
    }

    static string Run(params IEnumerable<string>[] parts)
    {
        // Each call without a game plays on a fresh Game.
        return Run(new Game(), parts);
    }

    static string Run(Game game, params IEnumerable<string>[] parts)
    {
        // The start lines go first, then every part is flattened in the given order, so the parts
        // read as one continuous script.
        return game.Run(new[] { "click line2", "wait 15" }.Concat(parts.SelectMany(p => p)).ToArray());
    }

    [Fact]
    public void TheFirewallLocksTheConsoleUntilReturn()
    {
        // The typed "help" and Return come while the firewall runs; the later help command shows
        // the console works again.
        string screen = Run(Cdprog(), Game.Commands("firewall"), new[] { "type help", "key Return", "wait 2" }, Game.Commands("help"), new[] { "show Canvas/fenetresContainer" });
        // The dump reports no focused input field, since the firewall took the focus from the
        // console.
        Assert.Contains("(no input field has the focus)", screen);
        Assert.Contains("DESACTIVATING PROGRAM", screen);
        Assert.Contains("Fenetre_help/txtf: help", screen);
    }

    [Fact]
    public void AProgramChosenStopsTheRunningOneAndTheMinimisedPlayerClosesOnce()
    {
        // After the split, shows[1] holds the text after the first mention of the player's text
        // field and shows[2] the text after the second.
        string[] shows = Run(Cdprog(), Game.Commands("matertest", "firewall"), new[] { "key Return", "wait 2", "show Canvas/fenetresContainer" },
            Game.Commands("cdprog.min", "cdprog", "wait 2", "cdprog", "wait 2", "show Canvas/fenetresContainer/Fenetre_cdplayer")).Split("Fenetre_cdplayer/txtf");
        // The materialisation test was chosen first, so choosing the firewall stopped it and its
        // window is gone.
        Assert.DoesNotContain("Fenetre_mataelita", shows[1]);
        // the player's text, newest first: loaded again, closed once, then the firewall's end
        Assert.Matches(@"cdText: [^\n]*LOADING CD PROGRAMS LOADER[^\n]*\n[^\n]*DESACTIVATING PROGRAM[^\n]*\n[^\n]*SWITCH: NULL[^\n]*\n[^\n]*DESACTIVATING PROGRAM[^\n]*\n[^\n]*SWITCH: NULL[^\n]*\n[^\n]*LOADING FIREWALL", shows[2]);
    }

    [Fact]
    public void TheRebootRunsOncePerTimeline()
    {
        // The first reboot cuts the connection, so the second run has to reconnect and restart
        // cdprog before it reboots again.
        string screen = Run(Cdprog(), Game.Commands("reboot"), new[] { "wait 4", Aff, "wait 16", "show Canvas/fenetresContainer", "# second" },
            Game.Commands("lyokoconnect.on"), new[] { "wait 4" }, Game.Commands("cdprog"), new[] { "wait 2" }, Game.Commands("reboot"), new[] { "show Canvas/fenetresContainer" });
        Assert.Contains("- cd prog : proc. completed\n    - lyoko connection disabled", screen);
        // The console's title field appears once in each fenetresContainer dump, so shows[1]
        // starts at the first dump and shows[2] at the one after the second reboot.
        string[] shows = screen.Split(new[] { "fenetresContainer/Fenetre_console/txtf" }, System.StringSplitOptions.None);
        // The second reboot is refused through the anomaly logged under this name.
        Assert.Contains("anomalieCALLED rebootImpoTime", screen);
        Assert.Contains("Fenetre_anomaly/txtf: anomaly", shows[2]);
    }

    [Fact]
    public void TheMaterialisationTestRefusesUntilItsProgramRunsAndWhileItRuns()
    {
        // The first matertest comes before cdprog, the first matertest.exe before its program, and
        // the last matertest.exe runs while the program is already running, so the three refusals
        // asserted below come in that order.
        string screen = Run(Game.Commands("matertest"), Cdprog(), Game.Commands("matertest.exe", "matertest", "matertest.exe", "matertest.exe"), new[] { Aff });
        Assert.Contains("- cd prog : proc. not initialized", screen);
        Assert.Contains("- unavailable: the cdprog materialization program isn´t launched", screen);
        Assert.Contains("aff: - unavailable: program already launched", screen);
    }

    [Fact]
    public void AelitaInAPassageTowerIsMaterialised()
    {
        // "aelita on lyoko": the game starts with her inside a random tower, here desert tower 10, a passage tower
        string screen = Run(Prefs("aelitaOnLyoko", "1"), Cdprog(), Game.Commands("link", "matertest", "matertest.exe"), new[] { "wait 8", Aff });
        Assert.Contains("virtDirecteAuPifdesert_19\n", screen);
        Assert.Contains("aff: - devirt rapide : aelita\n", screen);
    }

    [Fact]
    public void AelitaInATowerThatIsNoPassageStaysOnLyoko()
    {
        // she enters desert tower 3 through her card's actions; XANA's DNA attacks left out
        string screen = XanaPrefs("0", "0").Run(AelitaAt("desert.3")
            .Concat(new[] { "menuPrincipal/btnList4", "menuSecondaire/btnList0" }.SelectMany(b => new[] { "call " + Card + "/" + b + " BtnCom.Btn", "wait 1" }))
            .Concat(Game.Commands("cdprog", "wait 2", "matertest", "matertest.exe", "wait 8", Aff, "show " + Card)).ToArray());
        // The card still offers to get out of the tower, so she is inside it and was not
        // devirtualised.
        Assert.DoesNotContain("devirt rapide", screen);
        Assert.Contains("FComCartePrefab(Clone)/menuSecondaire/btnList0/txt: get out (tower)\n", screen);
    }
}

/*
 * These helpers build input scripts that other test classes reuse: AelitaAt also feeds the menu
 * and map tests. Prefs runs one empty session so the player writes preferences.xml, then edits a
 * value before the next Run on the same Game. The tests then check virtualisation, the frontier,
 * simultaneous scans and the refusals. The log they read lists its newest message first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Job 8: transfer, scan, virtualise and devirtualise the Lyoko warriors.
public class VirtualisationTests
{

    // a game whose saved preferences.xml (the user's file, edited between two starts) holds VALUE for PREF
    internal static Game Prefs(string pref, string value)
    {
        var game = new Game();
        // An empty Run still sends one newline and closes input. The only purpose of this session
        // is that preferences.xml exists for SaveFile.
        game.Run();
        string file = game.SaveFile("preferences.xml");
        // Only the first digit after the opening tag is replaced. For example, "<lyokoOnStartup>1"
        // becomes "<lyokoOnStartup>0".
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<" + pref + @">\d", "<" + pref + ">" + value));
        return game;
    }

    // a quick game, the Lyoko connection made, the transfer bar taken by the warriors, then the link window opened
    internal static string[] Linked(params string[] warriors)
    {
        var lines = new List<string> { "click line2", "wait 15" };
        lines.AddRange(Game.Commands("lyokoconnect", "lyokoconnect.on", "wait 5", "transf"));
        // Each warrior name becomes its transfer command. For example, ("aelita", "odd") gives
        // "aelita.transf" and "odd.transf", in that order.
        lines.AddRange(Game.Commands(warriors.Select(w => w + ".transf").ToArray()));
        lines.AddRange(Game.Commands("link", "wait 2"));
        return lines.ToArray();
    }

    // Aelita linked, scanned and virtualised at PLACE (virt.PLACE), eight seconds given to her landing
    internal static IEnumerable<string> AelitaAt(string place)
    {
        return Linked("aelita").Concat(Game.Commands("aelita.scan", "wait 3", "virt." + place, "virt.exe", "wait 8"));
    }

    [Fact]
    public void AelitaIsScannedVirtualisedAtADesertTowerAndComesBack()
    {
        // After the landing the windows are shown. A second "aelita.scan" is then refused because
        // she is already virtualised, and she is devirtualised. The transition window and the log
        // are shown 4 seconds later.
        string output = new Game().Run(AelitaAt("desert.3").Concat(Game.Commands("show Canvas/fenetresContainer",
            "aelita.scan", "aelita.devirt", "devirt.exe", "wait 4", "show Canvas/fenetresContainer/Fenetre_transition",
            "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff")).ToArray());
        Assert.Contains("fenetresContainer/Fenetre_transition/FTransitionPrefab(Clone)/transfcases0/txtC: aelita", output);
        Assert.Contains("Fenetre_virtualmap/txtf: virtual map desert", output);
        Assert.Contains("Fenetre_com/txtf: com. aelita", output);
        Assert.Contains("\nFenetre_transition/txtf: link\n", output);
        // The leading newline limits this check to the later transition-window show. There the
        // first slot no longer holds Aelita, while the earlier full-window show did.
        Assert.DoesNotContain("\nFenetre_transition/FTransitionPrefab(Clone)/transfcases0/txtC: aelita", output);
        // Read from the bottom up: sector and tower chosen, virtualisation and localisation
        // complete, the rescan refused, and the devirtualisation logged.
        Assert.Contains("aff: - devirt : aelita\n    - aelita already scanned and virtualized\n    - localization completed\n" +
            "    - virt : proc. completed\n    - tower 3 selected\n    - sector desert selected", output);
    }

    [Fact]
    public void AWarriorLandsBesideAnotherAndGoesToTheFrontierWithoutAFreeScanner()
    {
        // Aelita lands at ice coordinates -50, 30, and Odd is then sent to land beside her. With
        // every scanner switched off, Odd's devirtualisation has nowhere to go and he goes to the
        // frontier.
        string output = new Game().Run(Linked("aelita", "odd").Concat(Game.Commands(
            "aelita.scan", "wait 3", "virt.banquise.-50.30", "show Canvas/fenetresContainer/Fenetre_transition/FTransitionPrefab(Clone)/virtFond",
            "virt.exe", "wait 8", "odd.scan", "wait 3", "virt.aelita", "virt.exe", "wait 6",
            "scanners", "scanners.all", "scanners.off", "odd.devirt", "show Canvas/fenetresContainer")).ToArray());
        Assert.Contains("virtFond/nomCRD2: ice -50 30", output);
        Assert.Contains("fenetresContainer/Fenetre_virtualmap/txtf: virtual map ice", output);
        Assert.Contains("- scanner unavailable: Lyokowarrior in frontier\n", output);
        Assert.Contains("fenetresContainer/Fenetre_anomaly/txtf: anomaly", output);
        // Odd stays in the second transfer slot while he is in the frontier.
        Assert.Contains("FTransitionPrefab(Clone)/transfcases1/txtC: odd", output);
    }

    [Fact]
    public void TwoWarriorsScannedTogetherAreVirtualisedTogether()
    {
        // Both warriors are scanned before a single "virt.exe", and both communication windows
        // must then be open.
        string output = new Game().Run(Linked("aelita", "odd").Concat(Game.Commands("aelita.scan", "wait 3", "odd.scan", "wait 3", "virt.desert.3", "virt.exe", "wait 8",
            "show Canvas/fenetresContainer")).ToArray());
        Assert.Contains("Fenetre_com/txtf: com. odd", output);
        Assert.Contains("Fenetre_com/txtf: com. aelita", output);
    }

    [Fact]
    public void RefusalsWithoutConnectionScanSectorOrVirtualisedWarrior()
    {
        // Lyoko not created at start (lyokoOnStartup 0): only the mountain sector is there
        string output = Prefs("lyokoOnStartup", "0").Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands(
            "link", "lyokoconnect", "lyokoconnect.on", "wait 5", "link", "wait 2", "virt.zzz.3", "virt.desert.3", "virt.montagne.3", "virt.exe",
            "show Canvas/fenetresContainer", "devirt.exe", "wait 4",
            "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff")).ToArray());
        // Read from the bottom up: link opens after the connection, "virt.zzz.3" is unknown, and
        // the desert is unavailable. The mountain tower is accepted, and "virt.exe" finds no scan.
        // The earlier "link" before connecting gives the connection-needed line.
        Assert.Contains("aff: - virt. unavailable: no scan set\n    - tower 3 selected\n    - sector montagne selected\n" +
            "    - virt : proc. initialized\n    - sector unavailable\n    - unknown command\n    - link : proc. initialized\n", output);
        Assert.Contains("- lyoko connexion needed\n", output);
        Assert.Contains("fenetresContainer/Fenetre_anomaly/txtf: anomaly", output);
        // With nobody virtualised, "devirt.exe" logs no devirt line at all.
        Assert.DoesNotContain("devirt : ", output);
    }
}

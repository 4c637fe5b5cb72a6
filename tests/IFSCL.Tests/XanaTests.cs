using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Job 13: XANA plays: activates towers, defends them, attacks.
public class XanaTests
{
    static string[] Cmd(params string[] cmds) { return cmds.SelectMany(c => new[] { "type " + c, "key Return" }).ToArray(); }
    static readonly string[] Connected = new[] { "click line2", "wait 15" }.Concat(Cmd("lyokoconnect")).Concat(new[] { "wait 2" })
        .Concat(Cmd("lyokoconnect.on")).Concat(new[] { "wait 5" }).ToArray();

    [Fact]
    public void XanaShowsItsCodeThenActivatesATowerAndDefendsIt()
    {
        string screen = new Game().Run(Connected.Concat(Cmd("xana")).Concat(new[] { "wait 1", "show Canvas/fenetresContainer/Fenetre_xanac", "wait 8" })
            .Concat(Cmd("xana")).Concat(new[] { "wait 1", "show Canvas/fenetresContainer" }).ToArray());
        string activated = Regex.Match(screen, @"code corrupted\n(.*\n)*tour (\d+) activée par xana").Groups[2].Value;
        Assert.NotEqual("", activated);
        Assert.Equal(2, Regex.Matches(screen, "s'est fait ordonné de defendre la tour" + activated + "1").Count);
        Assert.Contains("infoTourTXT: universal ID : " + (int.Parse(activated) + 1) + "\n    controle : xana\n    xana : 100", screen);
        Assert.Contains("- a tower is already activated\n    - tower activated by xana spot", screen);
    }

    [Fact]
    public void CodeLyokoOnTheXanaTowerEndsItsSpectreAndXanaMayAttackAgain()
    {
        // no monsters nor creatures in Aelita's way; earth attacks very high
        var game = new Game();
        game.Run();
        string file = game.SaveFile("preferences.xml");
        string xml = Regex.Replace(File.ReadAllText(file), @"<xana(MonsterQuantity|ScyphozoaUse|GuardianUse|PolymorphUse|AdnAttacks)>\d", "<xana$1>0");
        File.WriteAllText(file, xml.Replace("<xanaEarthAttacks>2", "<xanaEarthAttacks>4"));
        string btn = "call " + CombatTests.Card + "/{0}/btnList{1} BtnCom.Btn";
        // XANA's tower is ice tower 8: Aelita goes there from tower 7, enters it and types code Lyoko
        var lines = CombatTests.AelitaAtIce(7, "wait 10", "show Canvas/fenetresContainer/Fenetre_xanat");
        lines.AddRange(new[] { string.Format(btn, "menuPrincipal", 0), "wait 0.5", string.Format(btn, "menuSecondaireD", 7), "wait 4.5",
            string.Format(btn, "menuPrincipal", 4), "wait 0.5", string.Format(btn, "menuSecondaire", 0), "wait 1.5", string.Format(btn, "menuSecondaire", 2),
            "wait 5", "show Canvas/fenetresContainer" }.Concat(Cmd("xana")).Concat(new[] { "wait 6", "show Canvas/fenetresContainer/Fenetre_console" }));
        string output = game.Run(lines.ToArray());
        Assert.Matches(@"Fenetre_xanat/FXanaTerrestrePrefab\(Clone\)/TXT: .*\n    condition : dangerous\n    power : \d", output);
        string after = output.Substring(output.IndexOf("aelita has deactivated the tower"));
        Assert.DoesNotContain("Fenetre_xanat", after);
        Assert.DoesNotContain("controle : xana", after);
        Assert.Matches(@"code corrupted\n(.*\n)*tour \d+ activée par xana", after);
        Assert.DoesNotContain("a tower is already activated", after);
    }
}

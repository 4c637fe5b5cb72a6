using System.Collections.Generic;
using System.Linq;
using Xunit;
using static CombatTests;

// Job 11: the communication cards give orders to the virtualised warriors.
public class ComCardsTests
{
    /// <summary>
    /// Builds the line that calls BtnCom.Btn on button n of a menu of the first card; n counts from
    /// 0.
    /// </summary>
    static string Btn(string menu, int n) { return "call " + Card + "/" + menu + "/btnList" + n + " BtnCom.Btn"; }

    [Fact]
    public void AelitaOrderedToTheXanaTowerEntersItAndCodeLyokoDeactivatesItAndEndsItsAttack()
    {
        List<string> lines = AelitaAtIce(7, "wait 10", "show Canvas/fenetresContainer/Fenetre_xanat");
        // menuSecondaireD 7 is tower 8, since buttons count from 0. The 4-second wait lets her
        // reach the tower before she enters (menuSecondaire 0) and uses code lyoko (menuSecondaire
        // 2).
        lines.AddRange(new[] { "show " + Card, Btn("menuPrincipal", 0), "wait 0.5", "show " + Card, Btn("menuSecondaireD", 7), "wait 0.5",
            "show " + Card, "wait 4", Btn("menuPrincipal", 4), "wait 0.5", "show " + Card,
            Btn("menuSecondaire", 0), "wait 0.5", "show " + Card, "wait 1", "show " + Card, Btn("menuSecondaire", 2), "wait 5", "show Canvas/fenetresContainer" });
        lines.AddRange(Game.Commands("xana", "wait 5", "show Canvas/fenetresContainer/Fenetre_console"));
        // XANA without monsters nor creatures: nothing stands in her way; its earth attacks very high
        string output = XanaPrefs("0", "0", "4").Run(lines.ToArray());
        Assert.Matches(@"Fenetre_xanat/FXanaTerrestrePrefab\(Clone\)/TXT: .*\n    condition : dangerous\n    power : \d", output);
        Assert.Contains("menuPrincipal/btnList0/txt: locations\nFComCartePrefab(Clone)/menuPrincipal/btnList1/txt: lyokowarriors\n", output);
        Assert.Contains("menuSecondaireD/btnList7/txt: tower 8\n", output);
        Assert.Contains("menuSecondaireD/btnList10/txt: sector's end\n", output);
        Assert.Contains("menuPrincipal/btnList0/txt: tower 8\n", output);
        Assert.Contains("menuSecondaire/btnList0/txt: enter (tower)\n", output);
        Assert.Contains("bloc/blocTXT:  ... \n", output);
        Assert.Contains("btnList0/txt: get out (tower)\nFComCartePrefab(Clone)/menuSecondaire/btnList1/txt: retrieve data\n" +
            "FComCartePrefab(Clone)/menuSecondaire/btnList2/txt: code lyoko\n", output);
        Assert.Contains("aff: - aelita has deactivated the tower 8\n", output);
        Assert.Contains("DESACTIVE tour37\n", output);
        // the tower freed, XANA's attack ends with it and XANA may activate another tower
        string after = output.Substring(output.IndexOf("DESACTIVE"));
        Assert.Contains("fenetresContainer/Fenetre_com/txtf: com. aelita", after);
        Assert.DoesNotContain("Fenetre_xanat", after);
        Assert.DoesNotContain("controle : xana", after);
        Assert.Matches(@"code corrupted\n(.*\n)*tour \d+ activée par xana", after);
        Assert.DoesNotContain("a tower is already activated", after);
    }

    [Fact]
    public void AWarriorHeldByTheGuardianShowsItInsteadOfTheMenus()
    {
        // Twenty seconds let the guardian reach her before the card is shown.
        List<string> lines = AelitaAtIce(7, "wait 20");
        lines.Add("show " + Card);
        // XANA without monsters but sending its guardian whenever it can
        string output = XanaPrefs("0", "4").Run(lines.ToArray());
        Assert.Contains("gardien:s'est fait ordonné d'harceleraelita", output);
        // the text is the card's first line: no menu above it
        Assert.Matches(@"\n[^F].*\nFComCartePrefab\(Clone\)/bloc/blocTXT: aelita paralyzed\n", output);
    }

    [Fact]
    public void ChangeSectorFromIceTowerOneStaysOnTheSurface()
    {
        // She first enters tower 1 (menuSecondaire 0), then gets out of it, then changes sector
        // (menuSecondaire 1).
        string output = new Game().Run(VirtualisationTests.AelitaAt("banquise.1")
            .Concat(new[] { Btn("menuPrincipal", 4), "wait 0.5", Btn("menuSecondaire", 0), "wait 3", Btn("menuPrincipal", 4), "wait 0.5",
                "show " + Card, Btn("menuSecondaire", 1), "wait 3", "show Canvas/fenetresContainer/Fenetre_virtualmap" }).ToArray());
        Assert.Contains("menuSecondaire/btnList1/txt: change sector\n", output);
        // ice is the last surface sector: no sector after it, Aelita goes to ice tower 10 (universal ID 39), never to Carthage
        Assert.Contains("--LGuide--aelita:tourVisee39 \n", output);
        Assert.EndsWith("Fenetre_virtualmap/txtf: virtual map ice\n", output);
    }
}

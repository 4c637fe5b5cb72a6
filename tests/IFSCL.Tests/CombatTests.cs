using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static VirtualisationTests;

// Job 12: combat between the warriors and XANA's monsters.
public class CombatTests
{
    internal const string Card = "Canvas/fenetresContainer/Fenetre_com/FComCartePrefab(Clone)";

    // a game whose saved preferences leave out XANA's scyphozoa, polymorph, DNA and (unless set) earth attacks
    internal static Game XanaPrefs(string monsters, string guardian, string earth = "0")
    {
        var game = new Game();
        // A run with no lines leaves the saved preferences file for SaveFile to find.
        game.Run();
        string file = game.SaveFile("preferences.xml");
        // This zeroes the first digit of each of these four tags, so the earth tag always reads 0
        // when the replace below looks for it.
        string xml = Regex.Replace(File.ReadAllText(file), @"<xana(ScyphozoaUse|PolymorphUse|AdnAttacks|EarthAttacks)>\d", "<xana$1>0");
        // The monster and guardian replaces only match the saved value 2; any other value is left
        // as it is.
        File.WriteAllText(file, xml.Replace("<xanaMonsterQuantity>2", "<xanaMonsterQuantity>" + monsters).Replace("<xanaGuardianUse>2", "<xanaGuardianUse>" + guardian)
            .Replace("<xanaEarthAttacks>0", "<xanaEarthAttacks>" + earth));
        return game;
    }

    // XANA activates ice tower 8 (a kankrelat and a creeper defend it), then Aelita is virtualised at ice tower N
    internal static List<string> AelitaAtIce(int tower, params string[] more)
    {
        var lines = new List<string> { "click line2", "wait 15" };
        lines.AddRange(Game.Commands("lyokoconnect", "lyokoconnect.on", "wait 5", "xana", "wait 9", "transf", "aelita.transf", "odd.transf",
            "link", "wait 2", "aelita.scan", "wait 3", "virt.banquise." + tower, "virt.exe", "wait 8"));
        lines.AddRange(Game.Commands(more));
        return lines;
    }

    // each second the card on top (the fighter's whose turn it is) attacks its first target; the battle banners are shown
    static IEnumerable<string> Fight(int seconds)
    {
        // Each repetition waits 0.5 + 0.5 = 1 second, so Fight(15) is 15 turns over 15 seconds.
        return Enumerable.Repeat(new[] { "call " + Card + "/menuPrincipal/btnList0 BtnCom.Btn", "wait 0.5",
            "call " + Card + "/menuSecondaire/btnList0 BtnCom.Btn", "wait 0.5", "show GameScene" }, seconds).SelectMany(l => l);
    }

    [Fact]
    public void AelitaAndOddOrderedOntoTheDefendersWinTheBattle()
    {
        List<string> lines = AelitaAtIce(7, "odd.scan", "wait 3", "virt.aelita", "virt.exe", "wait 8");
        // both ordered to ice tower 8: locations, then its 8th line, on Aelita's card (first) and Odd's (second)
        foreach (string menu in new[] { "menuPrincipal/btnList0", "wait", "menuSecondaireD/btnList7" })
            lines.AddRange(menu == "wait" ? new[] { "wait 0.5" } : new[] { 1, 2 }.Select(n => "call " + Card.Replace("com/", "com#" + n + "/") + "/" + menu + " BtnCom.Btn"));
        lines.AddRange(Fight(15));
        lines.Add("show Canvas/fenetresContainer");
        string output = XanaPrefs("2", "0").Run(lines.ToArray());
        // energy field and laser arrow: 50 x 3 / 1 = 150 damage, each defender is out in one hit
        Assert.Matches(@"(?s)TOUR de aelita-((?!TOUR de).)*eliminerFromBattle : kankrelat\n((?!TOUR de).)*TOUR de odd-((?!TOUR de).)*eliminerFromBattle : rampant\n", output);
        Assert.Contains("generalTxt/TXT: - victory -\n", output);
        // the battle is over: both warriors are free again and their cards show no blocked state
        string after = output.Substring(output.IndexOf("RAZcombat"));
        Assert.Contains("aelita a fini son combat", after);
        Assert.Contains("odd a fini son combat", after);
        Assert.Contains("fenetresContainer/Fenetre_com/txtf: com. aelita", after);
        Assert.DoesNotContain("blocTXT", after);
    }

    [Fact]
    public void AfterAZoneAttackTheNextBattlesAttackHitsItsOneTarget()
    {
        // Aelita's massive attack takes out both defenders; XANA's next monsters come and she attacks one of them
        List<string> lines = AelitaAtIce(8);
        lines.AddRange(new[] { "call " + Card + "/menuPrincipal/btnList2 BtnCom.Btn", "wait 1" });
        lines.AddRange(Fight(12));
        string output = XanaPrefs("2", "0").Run(lines.ToArray());
        Assert.Contains("targetEverybody\n>>>>>>>>>>>tourEtape0\ntarget count is OK :2\n", output);
        Assert.Contains("targetFromComCard\n>>>>>>>>>>>tourEtape0\ntarget count is OK :1\n", output);
    }

    /// <summary>
    /// Attack factor of each monster, used in the damage formula below.
    /// </summary>
    static readonly Dictionary<string, float> attaque = new Dictionary<string, float> {
        { "kankrelat", 1f }, { "krabe", 2f }, { "block", 2f }, { "frolion", 1f }, { "rampant", 1f }, { "manta", 2.5f }, { "tarentule", 2.5f }, { "megatank", 3.5f } };

    [Fact]
    public void AelitaAloneAgainstTheDefendersIsOutAtFivePVAndDevirtualised()
    {
        List<string> lines = AelitaAtIce(8);
        lines.AddRange(Fight(60));
        lines.Add("show Canvas/fenetresContainer");
        string output = XanaPrefs("2", "0").Run(lines.ToArray());
        // each monster's turn hits Aelita (defence 1.8) for 50 x its attack / 1.8; she is out once that leaves her 5 PV or less
        List<string> turns = Regex.Matches(output, @"TOUR de (\w+)-|eliminerFromBattle : aelita").Select(m => m.Groups[1].Success ? m.Groups[1].Value : "out").ToList();
        int outAt = turns.IndexOf("out");
        float pv = 100f, hit = 0f;
        // A hit is checked before it is taken: she must stay above 5 PV after every hit but the
        // last. Damage taken is counted in whole points. With kankrelats (50 x 1 / 1.8 = 27.78, 27
        // taken) she goes 100, 73, 46, 19, and the fourth hit leaves 19 - 27.78 <= 5.
        foreach (string monster in turns.Take(outAt).Where(t => t != "aelita"))
        {
            Assert.True(pv - hit > 5, "out too late");
            pv -= (int)hit;
            hit = 50 * attaque[monster] / 1.8f;
        }
        // outAt is -1 when she is never eliminated; Take(-1) is empty, so this check is what fails
        // then.
        Assert.True(outAt > 0 && pv - hit <= 5, "out too early");
        Assert.Contains("generalTxt/TXT: - defeat -\n", output);
        Assert.Contains("aff: - devirt rapide : aelita\n", output);
        // The last RAZcombat, so that only the final battle's aftermath is checked.
        string after = output.Substring(output.LastIndexOf("RAZcombat"));
        Assert.Contains("fenetresContainer/Fenetre_transition/txtf: link", after);
        Assert.DoesNotContain("transfcases0/txtC: aelita", after);
    }
}

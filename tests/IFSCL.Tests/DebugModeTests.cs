/*
 * Tests for debug mode, which is switched on by setting VarG.debug as the first script line,
 * before the click that starts the game. Each test compares the text dump of a script with and
 * without that switch, or follows a vehicle's energy through three dumps of the console.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Job 19: debug mode, the author's switch (VarG.debug set before the game starts).
public class DebugModeTests
{
    /// <summary>
    /// It must come before "click line2" so that the game starts with the switch already set.
    /// </summary>
    const string Debug = "set VarG.debug true";
    const string Aff = "show Canvas/fenetresContainer/Fenetre_console/FCommandesPrefab(Clone)/aff";


    [Fact]
    public void WithTheSwitchOnADebugCommandActsAndWithItOffItIsRefused()
    {
        // The two "c" commands bring in the monsters that killxana then removes.
        string on = new Game().Run(new[] { Debug, "click line2", "wait 5" }.Concat(Game.Commands("c", "c", "killxana", "citymap")).Concat(new[] { "show" }).ToArray());
        Assert.Contains("Canvas/BGtexte: devmode", on);
        // All four warriors are in the virtualisation list.
        Assert.Contains("virtliste: aelita odd ulrich yumi", on);
        // killxana devirtualises every one of XANA's monsters (the six mantas of two "c")
        Assert.Contains("listguides:  aelita odd ulrich yumi\n", on);
        Assert.Contains("Fenetre_citymap/txtf: city map", on);
        Assert.Contains("aff: - carte ville : proc. initialized", on);
        string off = new Game().Run(new[] { "click line2", "wait 15" }.Concat(Game.Commands("citymap", "overbike.odd")).Concat(new[] { "show" }).ToArray());
        // One refusal for each of the two debug commands, newest first.
        Assert.Contains("aff: - unknown command\n    - unknown command\n", off);
        Assert.DoesNotContain("Fenetre_citymap", off);
    }

    [Fact]
    public void TheLegendOfASecondGameListsEachRobotOnce()
    {
        // Back to the main menu through the pause menu, then a second game is started with the
        // switch still set.
        string screen = new Game().Run(new[] { Debug, "click line2", "wait 5", "click Canvas/InterfaceBoutonsHaut/menu", "click Canvas/MenuPause/line1", "wait 3",
            "click Canvas/menu", "wait 2", "click line2", "wait 5" }.Concat(Game.Commands("legend", "show Canvas/fenetresContainer/Fenetre_legend")).ToArray());
        // A second game must not add overbike to the legend twice.
        Assert.Single(Regex.Matches(screen, "LegendBloc\\(Clone\\)/nom: overbike\n"));
    }

    [Fact]
    public void AVehicleIsMaterialisedWithItsEnergyAndDematerialised()
    {
        string[] show = { "show Canvas/fenetresContainer/Fenetre_console", "show Canvas/fenetresContainer/Fenetre_debug" };
        // Splitting on the console's title puts each of the three show pairs in shows[1] to
        // shows[3].
        string[] shows = new Game().Run(new[] { Debug, "click line2", "wait 5" }.Concat(Game.Commands("lyokoconnect", "lyokoconnect.on")).Concat(new[] { "wait 3" }).Concat(show)
            .Concat(Game.Commands("overbike.odd")).Concat(new[] { "wait 2" }).Concat(show).Concat(Game.Commands("overbike.odd", "overbike.demater")).Concat(show).ToArray())
            .Split("Fenetre_console/txtf: terminal");
        // One energy figure per dump, read from the console text.
        int[] energy = shows.Skip(1).Select(t => int.Parse(Regex.Match(t, @"remaining energy : (\d+)").Groups[1].Value)).ToArray();
        // Materialising the overbike costs 100, so a start of 300 would read 200.
        Assert.Equal(energy[0] - 100, energy[1]);
        Assert.Equal(energy[0], energy[2]);
        Assert.Contains("overbike", Regex.Match(shows[2], "listguides:[^\n]*").Value);
        // Newest first: the demater message, then the refusal of the second overbike.odd that came
        // before it.
        Assert.Contains("aff: - dematerialisation overbike\n    - overbike already initialized\n", shows[3]);
        Assert.DoesNotContain("overbike", Regex.Match(shows[3], "listguides:[^\n]*").Value);
    }
}

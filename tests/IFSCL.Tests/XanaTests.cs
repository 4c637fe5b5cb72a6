/*
 * Cmd types each command and presses Return with no wait. Connected builds a connected quick game
 * from it with explicit waits. The test runs "xana" twice and reads the activated tower number out
 * of the screen text to check the defence messages and the tower info.
 */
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
        // Group 2 is the tower number in the first activation message that follows "code
        // corrupted". An empty capture means no activation was printed.
        string activated = Regex.Match(screen, @"code corrupted\n(.*\n)*tour (\d+) activée par xana").Groups[2].Value;
        Assert.NotEqual("", activated);
        // The expected text joins the captured number and a literal "1". For example, tower 7
        // gives "tour71", which must occur exactly twice.
        Assert.Equal(2, Regex.Matches(screen, "s'est fait ordonné de defendre la tour" + activated + "1").Count);
        // The universal ID is one above the captured number. For example, tower 4 shows ID 5.
        Assert.Contains("infoTourTXT: universal ID : " + (int.Parse(activated) + 1) + "\n    controle : xana\n    xana : 100", screen);
        // The second "xana" is refused because a tower is already active.
        Assert.Contains("- a tower is already activated\n    - tower activated by xana spot", screen);
    }
}

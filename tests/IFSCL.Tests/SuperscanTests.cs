using System.Linq;
using Xunit;

// Job 10: the superscan finds and shows the activated towers.
public class SuperscanTests
{
    /// <summary>
    /// Raw input lines with no Game.Commands expansion. They allow 2 seconds for the connection
    /// window to open and 5 seconds for the connection to complete.
    /// </summary>
    static readonly string[] Connect = { "type lyokoconnect", "key Return", "wait 2", "type lyokoconnect.on", "key Return", "wait 5" };
    const string Superscan = "show Canvas/fenetresContainer/Fenetre_superscan";

    [Fact]
    public void TheTowerXanaActivatedOnStartupIsFoundAndShown()
    {
        // custom game, XANA settings: attack on startup on, back, start the game
        string[] start = { "click line1", "click line2", "click line0", "click line22", "click line0", "wait 15" };
        // Ten more seconds after the connection give the superscan time to find the startup tower
        // before the window and the console are shown.
        string screen = new Game().Run(start.Concat(Connect).Concat(new[] { "wait 10", Superscan, "show Canvas/fenetresContainer/Fenetre_console" }).ToArray());
        // The territory field must begin with a digit from 0 to 3, then a colon, two digits and
        // another colon. The tower coordinates must not be the all-zero reading.
        Assert.Matches(@"territoire_monde: [0-3]:\d\d:", screen);
        Assert.DoesNotContain("coordonnees: 0000-0000", screen);
        Assert.Contains("infoTourTXT: universal ID : ", screen);
        Assert.Matches(@"controle : xana\n    xana : 100\n    limited access : on", screen);
        Assert.Contains("tauxHP: 100%", screen);
        Assert.Contains("- tower activated by xana spot", screen);
    }

    [Fact]
    public void WithoutAnActivatedTowerTheSearchEndsOnItsRefusal()
    {
        // "superscan.xana" is typed before any connection, so it is refused as not initialized.
        // Only after connecting is the window opened and the search run.
        string[] lines = { "click line2", "wait 15", "type superscan.xana", "key Return", "wait 1" };
        string screen = new Game().Run(lines.Concat(Connect).Concat(new[] { "type superscan", "key Return", "wait 3", Superscan,
            "type superscan.xana", "key Return", "wait 5", Superscan, "show Canvas/fenetresContainer/Fenetre_console" }).ToArray());
        Assert.Contains("Fenetre_superscan/txtf: superscan", screen);
        // The superscan window is shown twice but its title appears once. The window is already
        // closed at the second show, after the refusal.
        Assert.Equal(1, screen.Split("Fenetre_superscan/txtf").Length - 1);
        Assert.Contains("- superscan : proc. completed\n    - no activated tower identified\n    - superscan : proc. initialized", screen);
        Assert.Contains("- superscan : proc. not initialized\n    - Interface", screen);
    }
}
